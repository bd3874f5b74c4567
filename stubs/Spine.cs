// A plain stand-in of the Spine renderer for Unity, which is not here: the component with only the (IntPtr) constructor.
using System;

namespace Spine.Unity
{
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
        public SkeletonAnimation(IntPtr pointer)
            : base(pointer)
        {
        }
    }
}
