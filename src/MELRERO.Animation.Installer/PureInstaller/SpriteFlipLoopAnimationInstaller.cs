/*
 * Wraps a Zenject installer object that lives in the IL2CPP runtime so managed code can use it.
 * The static constructors look up native class, field and method handles once, and every member
 * then forwards through IL2CPP runtime calls. Field properties read and write raw pointers at
 * native offsets, and the constructor and InstallBindings invoke the native methods. The nested
 * __c wraps a native nested type that holds a static instance, a cached Action<InjectContext,
 * SimpleAnimationPlayer>, and a method taking those two arguments. After each native invoke, a
 * reported native exception is rethrown on the managed side.
 */
using Il2CppInterop.Runtime;
using UnityEngine;
using Zenject;
using IntPtr = System.IntPtr;
using MELRERO.Animations.FrameworksAndDrivers;

namespace MELRERO.Animations.Installer.PureInstaller;

public class SpriteFlipLoopAnimationInstaller : Zenject.Installer<SimpleAnimationPlayer, SpriteRenderer, SpriteFlipLoopAnimationInstaller>
{
    [System.Serializable]
    [Il2CppInterop.Common.Attributes.ObfuscatedName("MELRERO.Animations.Installer.PureInstaller.SpriteFlipLoopAnimationInstaller/<>c")]
    public sealed class __c : Il2CppSystem.Object
    {
        /// <summary>
        /// Native handles filled in by the static constructor below; every accessor and call in __c
        /// depends on them.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr___9;

        private static readonly IntPtr NativeFieldInfoPtr___9__3_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr__InstallBindings_b__3_0_Internal_Void_InjectContext_SimpleAnimationPlayer_0;

        /// <summary>
        /// Reads the native static field into a local; zero maps to null, otherwise a new managed
        /// wrapper is built around the same native pointer, so two reads yield distinct wrappers
        /// for one native object.
        /// </summary>
        public static unsafe __c __9
        {
            get
            {
                IntPtr value = default(IntPtr);
                IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr___9, &value);
                return (value == IntPtr.Zero) ? null : new __c(value);
            }
            set
            {
                IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr___9, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        /// <summary>
        /// Same pattern as __9, for the static field holding an Action&lt;InjectContext,
        /// SimpleAnimationPlayer&gt;; the setter stores the value's native pointer.
        /// </summary>
        public static unsafe Il2CppSystem.Action<InjectContext, SimpleAnimationPlayer> __9__3_0
        {
            get
            {
                IntPtr value = default(IntPtr);
                IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr___9__3_0, &value);
                return (value == IntPtr.Zero) ? null : new Il2CppSystem.Action<InjectContext, SimpleAnimationPlayer>(value);
            }
            set
            {
                IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr___9__3_0, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        [Il2CppInterop.Common.Attributes.CallerCount(1864)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 725, RefRangeEnd = 2589, XrefRangeStart = 725, XrefRangeEnd = 2589, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe __c()
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<__c>.NativeClassPtr))
        {
            // Receives a native exception pointer from il2cpp_runtime_invoke;
            // RaiseExceptionIfNecessary turns a nonzero value into a managed throw.
            IntPtr exc = default(IntPtr);
            // The chained this(pointer) call has already allocated the native object; this runs
            // the native parameterless constructor on it.
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe void _InstallBindings_b__3_0(InjectContext c, SimpleAnimationPlayer s)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // Argument block for the native call: slot 0 holds c and slot 1 holds s, matching the
            // native parameter order; il2cpp_runtime_invoke reads it as void**.
            IntPtr* ptr = stackalloc IntPtr[2];
            *ptr = IL2CPP.Il2CppObjectBaseToPtr(c);
            ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(s);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__InstallBindings_b__3_0_Internal_Void_InjectContext_SimpleAnimationPlayer_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Order matters: the nested class is found through the outer class pointer by the name
        /// "&lt;&gt;c", then initialised so its static fields exist, then fields are found by name
        /// and methods by metadata token.
        /// </summary>
        static __c()
        {
            Il2CppClassPointerStore<__c>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<SpriteFlipLoopAnimationInstaller>.NativeClassPtr, "<>c");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<__c>.NativeClassPtr);
            NativeFieldInfoPtr___9 = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<__c>.NativeClassPtr, "<>9");
            NativeFieldInfoPtr___9__3_0 = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<__c>.NativeClassPtr, "<>9__3_0");
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__c>.NativeClassPtr, 100663305);
            NativeMethodInfoPtr__InstallBindings_b__3_0_Internal_Void_InjectContext_SimpleAnimationPlayer_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__c>.NativeClassPtr, 100663306);
        }

        /// <summary>
        /// Wraps an existing native object without running any native constructor; the property
        /// getters above use this path.
        /// </summary>
        public __c(IntPtr pointer)
            : base(pointer)
        {
        }
    }

    /// <summary>
    /// Handles for the two instance fields and two methods, resolved in the static constructor.
    /// </summary>
    private static readonly IntPtr NativeFieldInfoPtr__spriteRenderer;

    private static readonly IntPtr NativeFieldInfoPtr__simpleAnimationPlayer;

    private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_SpriteRenderer_SimpleAnimationPlayer_0;

    private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

    /// <summary>
    /// The getter adds the native field offset to the object's base address and reads the pointer
    /// there; zero becomes null.
    /// </summary>
    public unsafe SpriteRenderer _spriteRenderer
    {
        get
        {
            IntPtr value = *(IntPtr*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__spriteRenderer));
            return (value == IntPtr.Zero) ? null : new SpriteRenderer(value);
        }
        set
        {
            IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            // The store goes through il2cpp_gc_wbarrier_set_field rather than a plain write, so
            // the native garbage collector is told about the new reference.
            IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__spriteRenderer)), IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    /// <summary>
    /// Same offset read and write-barrier store as _spriteRenderer, for the player field.
    /// </summary>
    public unsafe SimpleAnimationPlayer _simpleAnimationPlayer
    {
        get
        {
            IntPtr value = *(IntPtr*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__simpleAnimationPlayer));
            return (value == IntPtr.Zero) ? null : new SimpleAnimationPlayer(value);
        }
        set
        {
            IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__simpleAnimationPlayer)), IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }

    [Il2CppInterop.Common.Attributes.CallerCount(0)]
    [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 901920, XrefRangeEnd = 901925, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public unsafe SpriteFlipLoopAnimationInstaller(SpriteRenderer spriteRenderer, SimpleAnimationPlayer simpleAnimationPlayer)
        : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<SpriteFlipLoopAnimationInstaller>.NativeClassPtr))
    {
        IntPtr exc = default(IntPtr);
        IntPtr* ptr = stackalloc IntPtr[2];
        *ptr = IL2CPP.Il2CppObjectBaseToPtr(spriteRenderer);
        ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(simpleAnimationPlayer);
        // Runs the native two-argument constructor on the freshly allocated object, with
        // spriteRenderer in slot 0 and simpleAnimationPlayer in slot 1.
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_SpriteRenderer_SimpleAnimationPlayer_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    [Il2CppInterop.Common.Attributes.CallerCount(0)]
    [Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 901925, XrefRangeEnd = 901981, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public override unsafe void InstallBindings()
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr exc = default(IntPtr);
        // il2cpp_object_get_virtual_method resolves the handle against the object's actual native
        // class, so an override in a native subclass runs instead of this class's method.
        IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    static SpriteFlipLoopAnimationInstaller()
    {
        // The native class is located by assembly file, namespace and type name; the handles below
        // are resolved from it after class init.
        Il2CppClassPointerStore<SpriteFlipLoopAnimationInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Animation.Installer.dll", "MELRERO.Animations.Installer.PureInstaller", "SpriteFlipLoopAnimationInstaller");
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<SpriteFlipLoopAnimationInstaller>.NativeClassPtr);
        NativeFieldInfoPtr__spriteRenderer = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SpriteFlipLoopAnimationInstaller>.NativeClassPtr, "_spriteRenderer");
        NativeFieldInfoPtr__simpleAnimationPlayer = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<SpriteFlipLoopAnimationInstaller>.NativeClassPtr, "_simpleAnimationPlayer");
        NativeMethodInfoPtr__ctor_Public_Void_SpriteRenderer_SimpleAnimationPlayer_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SpriteFlipLoopAnimationInstaller>.NativeClassPtr, 100663302);
        NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<SpriteFlipLoopAnimationInstaller>.NativeClassPtr, 100663303);
    }

    /// <summary>
    /// Wraps an existing native pointer; the native constructor is not called on this path.
    /// </summary>
    public SpriteFlipLoopAnimationInstaller(IntPtr pointer)
        : base(pointer)
    {
    }
}
