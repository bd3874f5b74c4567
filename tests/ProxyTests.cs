/*
 * Checks the installer proxies against the runtime. Each test puts game-side bodies into
 * Il2CppGameCode.Bodies by method token and then calls a proxy. It checks that the pointers the
 * bodies receive or store are those of the objects handed in.
 */
using System;
using System.Collections.Generic;
using Il2CppInterop.Runtime;
using MELRERO.Animation.Installer.PureInstaller;
using MELRERO.Animations.FrameworksAndDrivers;
using MELRERO.Animations.Installer.PureInstaller;
using UnityEngine;
using Xunit;
using Zenject;

namespace MELRERO.Animation.Installer.Tests;

// The IL2CPP proxies on the runtime stand-in, which is one per process: every test that gives it bodies is here.
public class ProxyTests
{
    private readonly SimpleAnimationPlayer _player = new SimpleAnimationPlayer(NewObject("SimpleAnimationPlayer"));
    private readonly SpriteRenderer _spriteRenderer = new SpriteRenderer(NewObject("SpriteRenderer"));
    private readonly List<string> _calls = new List<string>();

    private static IntPtr NewObject(string className) =>
        IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass("Assembly-CSharp.dll", "", className));

    /// <summary>
    /// The same class pointer and token always give the same method handle, so the proxy's own
    /// look-up finds this body; a later GiveBody for that method replaces it.
    /// </summary>
    private static void GiveBody<T>(int token, Action<IntPtr, Il2CppArguments> body) =>
        Il2CppGameCode.Bodies[IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<T>.NativeClassPtr, token)] = body;

    [Fact]
    public void SimpleAnimationInstallerRunsGameSideConstructorThenInstallBindingsOnThatObject()
    {
        var installedWith = IntPtr.Zero;
        GiveBody<SimpleAnimationInstaller>(100663313, (self, args) =>
            new SimpleAnimationInstaller(self)._simpleAnimationPlayer = new SimpleAnimationPlayer(args[0]));
        GiveBody<SimpleAnimationInstaller>(100663314, (self, args) =>
            installedWith = new SimpleAnimationInstaller(self)._simpleAnimationPlayer.Pointer);

        // Install builds the installer through the container, which runs the constructor body, and
        // then runs InstallBindings. installedWith equals the player's pointer only if both bodies
        // ran on the same native object.
        SimpleAnimationInstaller.Install(new DiContainer(), _player);

        Assert.Equal(_player.Pointer, installedWith);
    }

    [Fact]
    public void SpriteFlipAnimationInstallerFieldsHoldWhatGameSideConstructorStores()
    {
        GiveBody<SpriteFlipAnimationInstaller>(100663318, (self, args) =>
        {
            var installer = new SpriteFlipAnimationInstaller(self);
            installer._simpleAnimationPlayer = new SimpleAnimationPlayer(args[0]);
            installer._spriteRenderer = new SpriteRenderer(args[1]);
        });

        var installer = new SpriteFlipAnimationInstaller(_player, _spriteRenderer);

        Assert.Equal(_player.Pointer, installer._simpleAnimationPlayer.Pointer);
        Assert.Equal(_spriteRenderer.Pointer, installer._spriteRenderer.Pointer);
    }

    [Fact]
    public void SpriteFlipLoopAnimationInstallerAndItsClosureClassReachGameSide()
    {
        var context = new InjectContext(NewObject("InjectContext"));
        GiveBody<SpriteFlipLoopAnimationInstaller>(100663302, (self, args) => _calls.Add($"ctor {args[0]} {args[1]}"));
        GiveBody<SpriteFlipLoopAnimationInstaller.__c>(100663306,
            (self, args) => _calls.Add($"b__3_0 {args[0]} {args[1]}"));

        SpriteFlipLoopAnimationInstaller.Install(new DiContainer(), _player, _spriteRenderer);
        SpriteFlipLoopAnimationInstaller.__c.__9 = new SpriteFlipLoopAnimationInstaller.__c();
        SpriteFlipLoopAnimationInstaller.__c.__9._InstallBindings_b__3_0(context, _player);

        // The sequence is compared in order. The constructor, reached during Install, received the
        // renderer before the player, and the closure method ran after it.
        Assert.Equal(new[]
        {
            $"ctor {_spriteRenderer.Pointer} {_player.Pointer}",
            $"b__3_0 {context.Pointer} {_player.Pointer}"
        }, _calls);
    }

    [Fact]
    public void GameSideExceptionComesOutOfProxyAsIl2CppException()
    {
        var installer = new SpriteFlipAnimationInstaller(_player, _spriteRenderer);
        // The runtime catches the thrown exception and returns it through exc as a GCHandle. The
        // test expects the proxy to raise it as an Il2CppException carrying the same message.
        GiveBody<SpriteFlipAnimationInstaller>(100663319, (self, args) => throw new InvalidOperationException("flip"));

        var thrown = Assert.Throws<Il2CppException>(installer.InstallBindings);
        Assert.Equal("flip", thrown.Message);
    }

    [Fact]
    public void GameSideFieldsNeverSetReadAsNull()
    {
        // No body here stores anything. Fields on the zero-filled object read as null, and the
        // static read yields zero for a field that was never set, so both read as null.
        var installer = new SpriteFlipLoopAnimationInstaller(_spriteRenderer, _player);

        Assert.Null(installer._spriteRenderer);
        Assert.Null(SpriteFlipLoopAnimationInstaller.__c.__9__3_0);
    }
}
