/*
 * Registers a Zenject binding that builds an AnimationTransitionList from a player, a sprite
 * renderer and the transition list held by an asset. The three values reach the constructor as
 * installer arguments and are stored for the factory lambda.
 */
using MELRERO.Animations.ApplicationBusinessRules;
using MELRERO.Animations.FrameworksAndDrivers;
using UnityEngine;
using Zenject;

namespace MELRERO.Animation.Installer.PureInstaller;

public class AnimationInstaller : Installer<SimpleAnimationPlayer, SpriteRenderer,
        AnimationTransitionListAsset, AnimationInstaller>
{
    private readonly SimpleAnimationPlayer _simpleAnimationPlayer;
    private readonly SpriteRenderer _spriteRenderer;
    private readonly AnimationTransitionListAsset _animationTransitionListAsset;

    public AnimationInstaller(SimpleAnimationPlayer simpleAnimationPlayer, SpriteRenderer spriteRenderer, AnimationTransitionListAsset animationTransitionListAsset)
    {
        _simpleAnimationPlayer = simpleAnimationPlayer;
        _spriteRenderer = spriteRenderer;
        _animationTransitionListAsset = animationTransitionListAsset;
    }

    /// <summary>
    /// No scope is set, so Zenject treats the binding as transient and calls this lambda again on
    /// every resolve, creating a new list each time.
    /// </summary>
    public override void InstallBindings() =>
        Container.Bind<AnimationTransitionList>()
            .FromMethod(context
                => new AnimationTransitionList(0, _simpleAnimationPlayer, _spriteRenderer,
                    _animationTransitionListAsset.AnimationTransitionList));
}
