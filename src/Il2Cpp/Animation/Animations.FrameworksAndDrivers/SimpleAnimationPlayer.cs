/*
 * A MonoBehaviour proxy made only from a native object pointer.
 */
using System;
using UnityEngine;

namespace MELRERO.Animations.FrameworksAndDrivers;

public class SimpleAnimationPlayer : MonoBehaviour
{
    public SimpleAnimationPlayer(IntPtr pointer)
        : base(pointer)
    {
    }
}
