// A plain stand-in of the Unity engine, which is not here: each type is an IL2CPP proxy of the engine's object
// with only the (IntPtr) constructor.
using System;

namespace UnityEngine
{
    public class Object : Il2CppSystem.Object
    {
        public Object(IntPtr pointer)
            : base(pointer)
        {
        }
    }

    public class GameObject : Object
    {
        public GameObject(IntPtr pointer)
            : base(pointer)
        {
        }
    }

    public class SpriteRenderer : Object
    {
        public SpriteRenderer(IntPtr pointer)
            : base(pointer)
        {
        }
    }

    public class MeshRenderer : Object
    {
        public MeshRenderer(IntPtr pointer)
            : base(pointer)
        {
        }
    }

    public class MonoBehaviour : Object
    {
        public MonoBehaviour(IntPtr pointer)
            : base(pointer)
        {
        }
    }
}
