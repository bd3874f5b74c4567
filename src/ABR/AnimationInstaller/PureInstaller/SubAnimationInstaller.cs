/*
 * A Zenject installer that, when its container installs bindings, drops the interface bindings
 * that resolve to SpineAnimationPlayer and binds the SimpleAnimationPlayer instance handed to its
 * constructor instead. The constructor only stores its arguments, so InstallBindings must run
 * after construction.
 */
using MELRERO.Animations.FrameworksAndDrivers;
using Zenject;

namespace MELRERO.Animation.Installer.PureInstaller;

/// <summary>
/// 底部子动画播放器的ZenjectPureInstaller类
/// 可以依靠编辑器直接绑定的依赖（SubAnimationMonoInstaller）反射出一个非Mono安装器
/// 在不从新绑定依赖的前提下，提供IAnimationEventQueueController和SpineAnimationPlayer的运行时匹配
/// 支持在不同Scene下的不同动画播放使用
/// </summary>
public class SubAnimationInstaller : Installer<SimpleAnimationPlayer,UnityEngine.GameObject, SubAnimationInstaller>
{
    // MonoInstaller通过Inject给到的Player
    public SimpleAnimationPlayer _subSimpleAnimationPlayer;
    // MonoInstaller通过Inject给到的Player的图片引用
    public UnityEngine.GameObject _imageObject;

    /// <summary>
    /// 构造函数:
    /// MonoInstaller通过Inject给到的Player
    /// </summary>
    /// <param name="imageObject"></param>
    /// <param name="subSimpleAnimationPlayer"></param>
    public SubAnimationInstaller(UnityEngine.GameObject imageObject, SimpleAnimationPlayer subSimpleAnimationPlayer)
    {
        _imageObject = imageObject;
        _subSimpleAnimationPlayer = subSimpleAnimationPlayer;
    }

    /// <summary>
    /// 运行时重新绑定依赖
    /// 在脚本工具生成的顶部TestAnimation挂载的Installer的基础上
    /// 在TestAnimation运行时绑定newChildContainer下的Player
    /// </summary>
    public override void InstallBindings()
    {
        // Removing these first means requests for SpineAnimationPlayer's interfaces in this
        // container no longer resolve to SpineAnimationPlayer.
        Container.UnbindInterfacesTo<SpineAnimationPlayer>();

        // Bound under its own type SimpleAnimationPlayer; NonLazy resolves it when the container
        // starts rather than on first request.
        Container.BindInstance(_subSimpleAnimationPlayer).AsCached().NonLazy ();
    }
}
