/*
 * Holds what a transition list works with: a current index, the player, the sprite renderer and
 * the animation names, all stored exactly as given.
 */
using System.Collections.Generic;
using MELRERO.Animations.FrameworksAndDrivers;
using UnityEngine;

namespace MELRERO.Animations.ApplicationBusinessRules;

public class AnimationTransitionList
{
    public int _index;
    public SimpleAnimationPlayer _simpleAnimationPlayer;
    public SpriteRenderer _spriteRenderer;
    public List<string> _animationNames;

    public AnimationTransitionList(int index, SimpleAnimationPlayer simpleAnimationPlayer, SpriteRenderer spriteRenderer, List<string> animationNames)
    {
        _index = index;
        _simpleAnimationPlayer = simpleAnimationPlayer;
        _spriteRenderer = spriteRenderer;
        // The list is kept by reference, not copied, so later changes to the caller's list show
        // here too.
        _animationNames = animationNames;
    }
}
