/*
 * Registers four existing Unity components (a sprite renderer, an animation player, a Spine
 * skeleton animation and a mesh renderer) in a Zenject container so other classes can have them
 * injected. The constructor stores the objects, and InstallBindings binds them afterwards.
 */
using MELRERO.Animations.FrameworksAndDrivers;
using Spine.Unity;
using UnityEngine;
using Zenject;

namespace MELRERO.Animations.Installer.PureInstaller
{
    /// <summary>
    /// The generic parameters set the order in which Zenject's static Install passes the four
    /// objects to the constructor.
    /// </summary>
    public class CompositeAnimationInstaller : Installer<SpriteRenderer, SimpleAnimationPlayer, SkeletonAnimation, MeshRenderer, CompositeAnimationInstaller>
    {
        public SpriteRenderer _spriteRenderer;
        public SimpleAnimationPlayer _simpleAnimationPlayer;
        public SkeletonAnimation _skeletonAnimation;
        
        public MeshRenderer _meshRenderer;
        
        public CompositeAnimationInstaller(SpriteRenderer spriteRenderer, SimpleAnimationPlayer simpleAnimationPlayer, SkeletonAnimation skeletonAnimation, MeshRenderer meshRenderer)
        {
            this._spriteRenderer = spriteRenderer;
            this._simpleAnimationPlayer = simpleAnimationPlayer;
            this._skeletonAnimation = skeletonAnimation;
            this._meshRenderer = meshRenderer;

        }

        public override void InstallBindings()
        { 
            // Each field is bound under its own type, so a request for that type gets this same
            // object rather than a new one.
            Container.BindInstance(_spriteRenderer).AsCached().NonLazy();
            Container.BindInstance(_simpleAnimationPlayer).AsCached().NonLazy();
            Container.BindInstance(_skeletonAnimation).AsCached().NonLazy();
            Container.BindInstance(_meshRenderer).AsCached().NonLazy();
        }
    }

}
