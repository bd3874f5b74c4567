/*
 * A MonoBehaviour proxy implementing IAnimationEventQueueController, made only from a native
 * pointer.
 */
using System;
using MELRERO.Animations.ApplicationBusinessRules;
using UnityEngine;

namespace MELRERO.Animations.FrameworksAndDrivers;

public class SpineAnimationPlayer : MonoBehaviour, IAnimationEventQueueController
{
    public SpineAnimationPlayer(IntPtr pointer)
        : base(pointer)
    {
    }
}
