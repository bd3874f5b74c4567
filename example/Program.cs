/*
 * Shows the installers at work: Unity proxies are made over newly allocated runtime objects, and
 * the three Install-based installers each run on a new DiContainer, with what it then resolves
 * printed. Last, Trace gives the three installer proxies' game-side methods bodies that print each
 * call, and the proxies are constructed and run. Il2CppGameCode.Bodies is the state that Trace and
 * those proxies share, so every Trace must come before the proxy call it is meant to catch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Il2CppInterop.Runtime;
using MELRERO.Animation.Installer.PureInstaller;
using MELRERO.Animations.ApplicationBusinessRules;
using MELRERO.Animations.FrameworksAndDrivers;
using MELRERO.Animations.Installer.PureInstaller;
using Spine.Unity;
using UnityEngine;
using Zenject;

// The game's part: its Unity objects, made in the IL2CPP runtime stand-in.
var player = new SimpleAnimationPlayer(NewObject("SimpleAnimationPlayer"));
var spriteRenderer = new SpriteRenderer(NewObject("SpriteRenderer"));
var skeletonAnimation = new SkeletonAnimation(NewObject("SkeletonAnimation"));
var meshRenderer = new MeshRenderer(NewObject("MeshRenderer"));
Console.WriteLine($"Game: player 0x{player.Pointer:X}, sprite renderer 0x{spriteRenderer.Pointer:X}, " +
    $"skeleton animation 0x{skeletonAnimation.Pointer:X}, mesh renderer 0x{meshRenderer.Pointer:X}");

// The scene's top installer binds the Spine player to its interfaces.
var container = new DiContainer();
// Binds SpineAnimationPlayer to each interface it implements, IAnimationEventQueueController among
// them, so the catch below can show that the installer took that binding away.
container.BindInterfacesTo<SpineAnimationPlayer>();
SubAnimationInstaller.Install(container, player, new GameObject(NewObject("GameObject")));
Console.WriteLine($"SubAnimationInstaller: SimpleAnimationPlayer 0x{container.Resolve<SimpleAnimationPlayer>().Pointer:X}");
try
{
    // Resolve throws ZenjectException whenever the number of matching bindings is not one. Had the
    // binding stayed, a throw would still come, from Instantiate finding no SpineAnimationPlayer
    // constructor that takes no arguments, so only the printed message tells the two cases apart.
    container.Resolve<IAnimationEventQueueController>();
}
catch (ZenjectException e)
{
    Console.WriteLine($"SubAnimationInstaller: IAnimationEventQueueController is no longer bound ({e.Message})");
}

container = new DiContainer();
var asset = new AnimationTransitionListAsset { AnimationTransitionList = new List<string> { "Idle", "Walk", "Jump" } };
AnimationInstaller.Install(container, player, spriteRenderer, asset);
var list = container.Resolve<AnimationTransitionList>();
Console.WriteLine($"AnimationInstaller: AnimationTransitionList index {list._index}, " +
    $"animations {string.Join(", ", list._animationNames)}");

container = new DiContainer();
CompositeAnimationInstaller.Install(container, spriteRenderer, player, skeletonAnimation, meshRenderer);
Console.WriteLine($"CompositeAnimationInstaller: SpriteRenderer 0x{container.Resolve<SpriteRenderer>().Pointer:X}, " +
    $"SimpleAnimationPlayer 0x{container.Resolve<SimpleAnimationPlayer>().Pointer:X}, " +
    $"SkeletonAnimation 0x{container.Resolve<SkeletonAnimation>().Pointer:X}, " +
    $"MeshRenderer 0x{container.Resolve<MeshRenderer>().Pointer:X}");

// The game's compiled installers are not here: each of their methods prints the call that reached it.
Trace<SimpleAnimationInstaller>(100663313, ".ctor", 1);
// A method with no body in Bodies does nothing when invoked, so each Trace must precede the
// construction or call that reaches it.
Trace<SimpleAnimationInstaller>(100663314, "InstallBindings", 0);
new SimpleAnimationInstaller(player).InstallBindings();
Trace<SpriteFlipAnimationInstaller>(100663318, ".ctor", 2);
Trace<SpriteFlipAnimationInstaller>(100663319, "InstallBindings", 0);
new SpriteFlipAnimationInstaller(player, spriteRenderer).InstallBindings();
Trace<SpriteFlipLoopAnimationInstaller>(100663302, ".ctor", 2);
Trace<SpriteFlipLoopAnimationInstaller>(100663303, "InstallBindings", 0);
new SpriteFlipLoopAnimationInstaller(spriteRenderer, player).InstallBindings();

static IntPtr NewObject(string className) =>
    IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("Assembly-CSharp.dll", "", className));

// The body is keyed by the method handle for this token under T's class pointer. It prints the
// first argumentCount argument pointers and then the object, so the constructor given the player
// prints the player's pointer inside the brackets.
static void Trace<T>(int token, string method, int argumentCount) =>
    Il2CppGameCode.Bodies[IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<T>.NativeClassPtr, token)] =
        (self, args) => Console.WriteLine($"{typeof(T).Name}: game-side {method}(" +
            $"{string.Join(", ", Enumerable.Range(0, argumentCount).Select(i => $"0x{args[i]:X}"))}) on 0x{self:X}");
