/*
 * Lets managed code build and call a native installer that holds an animation player and a sprite
 * renderer. The static constructor runs once and finds the native class, the handles of both
 * fields, and the handles of the two-argument constructor and InstallBindings. The public
 * constructor allocates the native object and passes both arguments to its native constructor.
 * InstallBindings forwards to the native implementation. Each property reads or writes its field
 * straight in native memory, at the offset found through its field handle.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using MELRERO.Animations.FrameworksAndDrivers;
using UnityEngine;

namespace MELRERO.Animation.Installer.PureInstaller;

public class SpriteFlipAnimationInstaller : Zenject.Installer<SimpleAnimationPlayer, SpriteRenderer, SpriteFlipAnimationInstaller>
{
    /// <summary>
    /// Field handle looked up by name. The _spriteRenderer property uses it to find the field's
    /// offset on each access.
    /// </summary>
    private static readonly nint NativeFieldInfoPtr__spriteRenderer;

    /// <summary>
    /// Handle for the second field, used the same way by the _simpleAnimationPlayer property.
    /// </summary>
    private static readonly nint NativeFieldInfoPtr__simpleAnimationPlayer;

    private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_SimpleAnimationPlayer_SpriteRenderer_0;

    private static readonly nint NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

    // Methods
    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 902166, XrefRangeEnd = 902171, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public unsafe SpriteFlipAnimationInstaller(SimpleAnimationPlayer simpleAnimationPlayer, SpriteRenderer spriteRenderer)
        : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SpriteFlipAnimationInstaller>.NativeClassPtr))
    {
        // Arguments go to the native constructor as raw pointers in declaration order: slot 0
        // holds the player and slot 1 the renderer. Swapping the slots would hand each parameter
        // the wrong object.
        var array = stackalloc IntPtr[2];
        *array = IL2CPP.Il2CppObjectBaseToPtr(simpleAnimationPlayer);
        array[1] = IL2CPP.Il2CppObjectBaseToPtr(spriteRenderer);
        IntPtr exc = IntPtr.Zero;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_SimpleAnimationPlayer_SpriteRenderer_0,
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)array, ref exc);
        // Raises any native exception from the constructor as a managed one before the new wrapper
        // is returned.
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    [CallerCount(0)]
    [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 902171, XrefRangeEnd = 902227, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
    public unsafe override void InstallBindings()
    {
        // This conversion runs for its null check on the wrapper; its result is not used.
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr exc = IntPtr.Zero;
        // Dispatches virtually on the native object's own class, so a native override of
        // InstallBindings runs.
        IL2CPP.il2cpp_runtime_invoke(
            IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this),
                NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this),
            null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Initialises the native class before looking up field and method handles from it. Every later
    /// call depends on these handles.
    /// </summary>
    static SpriteFlipAnimationInstaller()
    {
        Il2CppClassPointerStore<SpriteFlipAnimationInstaller>.NativeClassPtr =
            IL2CPP.GetIl2CppClass("ST.Animation.Installer.dll", "ST.Animation.Installer.PureInstaller",
                "SpriteFlipAnimationInstaller");
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SpriteFlipAnimationInstaller>.NativeClassPtr);
        NativeFieldInfoPtr__spriteRenderer =
            IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SpriteFlipAnimationInstaller>.NativeClassPtr,
                "_spriteRenderer");
        NativeFieldInfoPtr__simpleAnimationPlayer =
            IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SpriteFlipAnimationInstaller>.NativeClassPtr,
                "_simpleAnimationPlayer");
        NativeMethodInfoPtr__ctor_Public_Void_SimpleAnimationPlayer_SpriteRenderer_0 = IL2CPP.GetIl2CppMethodByToken(
            Il2CppClassPointerStore<SpriteFlipAnimationInstaller>.NativeClassPtr, 100663318);
        NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(
            Il2CppClassPointerStore<SpriteFlipAnimationInstaller>.NativeClassPtr, 100663319);
    }

    /// <summary>
    /// Wraps an existing native object pointer. The two-argument constructor reaches this after
    /// allocating a fresh native object.
    /// </summary>
    public SpriteFlipAnimationInstaller(IntPtr pointer)
        : base(pointer)
    {
    }

    // Properties
    public unsafe SpriteRenderer _spriteRenderer
    {
        get
        {
            IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr2 = *(IntPtr*)((byte*)intPtr +
                                        (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__spriteRenderer));
            SpriteRenderer result;
            // A zero field value gives null. Otherwise each read returns a new SpriteRenderer
            // wrapper over the stored pointer.
            if (intPtr2 == IntPtr.Zero)
            {
                result = null;
            }
            else
            {
                result = new SpriteRenderer(intPtr2);
            }

            return result;
        }
        set
        {
            IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // Writes through the GC write barrier so the collector tracks the renderer reference
            // stored in the native object.
            IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr,
                (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__spriteRenderer)),
                IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    public unsafe SimpleAnimationPlayer _simpleAnimationPlayer
    {
        get
        {
            IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr2 = *(IntPtr*)((byte*)intPtr +
                                        (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__simpleAnimationPlayer));
            SimpleAnimationPlayer result;
            // Same null mapping as the renderer property: a zero pointer gives null, and otherwise
            // a new player wrapper is made on each read.
            if (intPtr2 == IntPtr.Zero)
            {
                result = null;
            }
            else
            {
                result = new SimpleAnimationPlayer(intPtr2);
            }

            return result;
        }
        set
        {
            IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // Stores the player pointer through the write barrier at the offset of its own field
            // handle, which is separate from the renderer's.
            IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr,
                (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__simpleAnimationPlayer)),
                IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }
}
