/*
 * Managed proxy for a native IL2CPP attribute class. Its static constructor resolves the native
 * class from the named assembly, initializes it and fetches the parameterless constructor by
 * metadata token, keeping that pointer in a static field. Creating an instance allocates a native
 * object, wraps it via the pointer constructor, invokes the stored constructor on it and turns any
 * native exception into a managed one.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using Il2CppSystem;

namespace Il2CppSystem.Runtime.CompilerServices
{
    public unsafe class __BlockReflectionAttribute : global::Il2CppSystem.Attribute
    {
        [global::Il2CppInterop.Common.Attributes.CallerCount(597)]
        [global::Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 1, RefRangeEnd = 598, XrefRangeStart = 1, XrefRangeEnd = 598, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public __BlockReflectionAttribute() : this(global::Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<__BlockReflectionAttribute>.NativeClassPtr))
        {
            // Receives a native exception pointer only if the invoked constructor throws.
            nint exception = default;
            global::Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, global::Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            global::Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        // Token: 100663406
        // System.Void System.Runtime.CompilerServices.__BlockReflectionAttribute..ctor()
        private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

        static __BlockReflectionAttribute()
        {
            Il2CppClassPointerStore<__BlockReflectionAttribute>.NativeClassPtr = global::Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("Sentry.System.Threading.Tasks.Extensions.dll", "System.Runtime.CompilerServices", "__BlockReflectionAttribute");
            global::Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<__BlockReflectionAttribute>.NativeClassPtr);
            // Depends on the class pointer set above, so it cannot move ahead of it.
            NativeMethodInfoPtr__ctor_Public_Void_0 = global::Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<__BlockReflectionAttribute>.NativeClassPtr, 100663406);
        }

        /// <summary>
        /// Used both by the public constructor and to wrap objects that already exist natively.
        /// </summary>
        public __BlockReflectionAttribute(global::System.IntPtr pointer) : base(pointer)
        {
        }
    }
}
