/*
 * Runs the three Install-based installers on new containers, with proxies over zero pointers. Each
 * test checks what Resolve gives back: the very instances handed in, the asset's own list with
 * index zero, and no binding left for the Spine player's interface.
 */
using System;
using System.Collections.Generic;
using MELRERO.Animation.Installer.PureInstaller;
using MELRERO.Animations.ApplicationBusinessRules;
using MELRERO.Animations.FrameworksAndDrivers;
using MELRERO.Animations.Installer.PureInstaller;
using Spine.Unity;
using UnityEngine;
using Xunit;
using Zenject;

namespace MELRERO.Animation.Installer.Tests;

// The source installers, through Install; their Unity objects are proxies of no game-side object.
public class InstallerTests
{
    private readonly SimpleAnimationPlayer _player = new SimpleAnimationPlayer(IntPtr.Zero);
    private readonly SpriteRenderer _spriteRenderer = new SpriteRenderer(IntPtr.Zero);

    [Fact]
    public void AnimationInstallerBindsTransitionListFromIndexZero()
    {
        var container = new DiContainer();
        var asset = new AnimationTransitionListAsset { AnimationTransitionList = new List<string> { "Idle", "Run" } };

        AnimationInstaller.Install(container, _player, _spriteRenderer, asset);

        var list = container.Resolve<AnimationTransitionList>();
        Assert.Equal(0, list._index);
        Assert.Same(_player, list._simpleAnimationPlayer);
        Assert.Same(_spriteRenderer, list._spriteRenderer);
        Assert.Same(asset.AnimationTransitionList, list._animationNames);
    }

    [Fact]
    public void SubAnimationInstallerUnbindsSpinePlayerInterfacesAndBindsSubPlayer()
    {
        var container = new DiContainer();
        container.BindInterfacesTo<SpineAnimationPlayer>();

        SubAnimationInstaller.Install(container, _player, new GameObject(IntPtr.Zero));

        Assert.Same(_player, container.Resolve<SimpleAnimationPlayer>());
        // The prefix holds only if no binding matches at all. A binding that remained would fail
        // instead inside Instantiate, with a message naming SpineAnimationPlayer.
        var thrown = Assert.Throws<ZenjectException>(() => container.Resolve<IAnimationEventQueueController>());
        Assert.StartsWith("Unable to resolve 'IAnimationEventQueueController'", thrown.Message);
    }

    [Fact]
    public void CompositeAnimationInstallerBindsTheFourValuesHandedIn()
    {
        var container = new DiContainer();
        var skeletonAnimation = new SkeletonAnimation(IntPtr.Zero);
        var meshRenderer = new MeshRenderer(IntPtr.Zero);

        CompositeAnimationInstaller.Install(container, _spriteRenderer, _player, skeletonAnimation, meshRenderer);

        // Assert.Same compares references. All these proxies share the zero pointer, so comparing
        // Pointer values could not tell one from another.
        Assert.Same(_spriteRenderer, container.Resolve<SpriteRenderer>());
        Assert.Same(_player, container.Resolve<SimpleAnimationPlayer>());
        Assert.Same(skeletonAnimation, container.Resolve<SkeletonAnimation>());
        Assert.Same(meshRenderer, container.Resolve<MeshRenderer>());
    }
}
