// A small replacement of Il2CppInterop, which no package registry serves, and a plain stand-in of the game's
// IL2CPP runtime, which is not here. The runtime makes a class, nested class, field or method at its first
// look-up and finds it again by the same name or token; its objects are zeroed unmanaged memory with room for
// their class's fields. The game's compiled code is not here either: il2cpp_runtime_invoke runs the body that a
// caller put into Il2CppGameCode.Bodies for that method, and else does nothing.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart;
        public int RefRangeEnd;
        public int XrefRangeStart;
        public int XrefRangeEnd;
        public long MetadataInitTokenRva;
        public long MetadataInitFlagRva;
    }

    public class ObfuscatedNameAttribute : Attribute
    {
        public ObfuscatedNameAttribute(string obfuscatedName)
        {
        }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }

        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime
{
    // The argument pointers that il2cpp_runtime_invoke hands to a method body, read by index.
    public readonly unsafe struct Il2CppArguments
    {
        private readonly void** _arguments;

        public Il2CppArguments(void** arguments)
        {
            _arguments = arguments;
        }

        public IntPtr this[int index] => (IntPtr)_arguments[index];
    }

    // The game-side method bodies: each takes the object's pointer and the arguments.
    public static class Il2CppGameCode
    {
        public static readonly Dictionary<IntPtr, Action<IntPtr, Il2CppArguments>> Bodies =
            new Dictionary<IntPtr, Action<IntPtr, Il2CppArguments>>();
    }

    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        // A proxy's static constructor looks its class up, as in Il2CppInterop.
        static Il2CppClassPointerStore()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }

    public class Il2CppException : Exception
    {
        private Il2CppException(Exception thrown)
            : base(thrown.Message, thrown)
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException == IntPtr.Zero)
                return;
            var handle = GCHandle.FromIntPtr(returnedException);
            var thrown = (Exception)handle.Target;
            handle.Free();
            throw new Il2CppException(thrown);
        }
    }

    public static unsafe class IL2CPP
    {
        // An object starts with its class and monitor pointers, as in IL2CPP; its fields follow.
        private const int ObjectHeaderSize = 16;

        private static readonly Dictionary<string, IntPtr> _handles = new Dictionary<string, IntPtr>();
        private static readonly Dictionary<IntPtr, int> _fieldCounts = new Dictionary<IntPtr, int>();
        private static readonly Dictionary<IntPtr, uint> _fieldOffsets = new Dictionary<IntPtr, uint>();
        private static readonly Dictionary<IntPtr, IntPtr> _staticValues = new Dictionary<IntPtr, IntPtr>();

        private static IntPtr Handle(string key, Action<IntPtr> made = null)
        {
            if (!_handles.TryGetValue(key, out var handle))
            {
                _handles[key] = handle = _handles.Count + 1;
                made?.Invoke(handle);
            }

            return handle;
        }

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
            Handle($"{assemblyName}|{namespaze}.{className}");

        public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName) =>
            Handle($"{enclosingType}+{nestedTypeName}");

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) =>
            Handle($"{clazz}::{fieldName}", field =>
            {
                var index = _fieldCounts.GetValueOrDefault(clazz);
                _fieldCounts[clazz] = index + 1;
                _fieldOffsets[field] = (uint)(ObjectHeaderSize + IntPtr.Size * index);
            });

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) => Handle($"{clazz}#{token}");

        /// <summary>
        /// Does nothing here, where IL2CPP runs the class's static initialisation.
        /// </summary>
        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
        }

        /// <summary>
        /// Sized only for the fields of klass looked up before this call, where IL2CPP sizes an
        /// object from its class.
        /// </summary>
        public static IntPtr il2cpp_object_new(IntPtr klass) =>
            (IntPtr)NativeMemory.AllocZeroed((nuint)(ObjectHeaderSize + IntPtr.Size * _fieldCounts.GetValueOrDefault(klass)));

        public static uint il2cpp_field_get_offset(IntPtr field) => _fieldOffsets[field];

        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr gcObj) =>
            *(IntPtr*)targetAddress = gcObj;

        public static void il2cpp_field_static_get_value(IntPtr field, void* value) =>
            *(IntPtr*)value = _staticValues.GetValueOrDefault(field);

        // A reference field's value is handed in as the object's pointer itself.
        public static void il2cpp_field_static_set_value(IntPtr field, void* value) =>
            _staticValues[field] = (IntPtr)value;

        /// <summary>
        /// Gives the method itself back, where IL2CPP finds the override in the object's class.
        /// </summary>
        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method) => method;

        /// <summary>
        /// Always returns zero here, where IL2CPP gives back the method's boxed result.
        /// </summary>
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            try
            {
                if (Il2CppGameCode.Bodies.TryGetValue(method, out var body))
                    body(obj, new Il2CppArguments(param));
            }
            catch (Exception thrown)
            {
                exc = GCHandle.ToIntPtr(GCHandle.Alloc(thrown));
            }

            return IntPtr.Zero;
        }

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) =>
            obj?.Pointer ?? throw new NullReferenceException();
    }
}

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        public Object(IntPtr pointer)
            : base(pointer)
        {
        }
    }

    public class Action<T1, T2> : Object
    {
        public Action(IntPtr pointer)
            : base(pointer)
        {
        }
    }
}
