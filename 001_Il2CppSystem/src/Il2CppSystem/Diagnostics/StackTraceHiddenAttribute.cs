/*
 * Exposes a native IL2CPP attribute class to managed code through a proxy. The static constructor
 * finds the native class in the named assembly, initializes it and resolves its parameterless
 * constructor by metadata token. The public constructor then allocates a native object, wraps it
 * through the pointer constructor and runs that native constructor on it.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using Il2CppSystem;
using Il2CppSystem.Runtime.CompilerServices;

namespace Il2CppSystem.Diagnostics
{
    public sealed unsafe class StackTraceHiddenAttribute : global::Il2CppSystem.Attribute
    {
        [global::Il2CppInterop.Common.Attributes.CallerCount(597)]
        [global::Il2CppInterop.Common.Attributes.CachedScanResults(RefRangeStart = 1, RefRangeEnd = 598, XrefRangeStart = 1, XrefRangeEnd = 598, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
        public StackTraceHiddenAttribute() : this(global::Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StackTraceHiddenAttribute>.NativeClassPtr))
        {
            // Stays zero unless the native constructor throws, in which case it receives the
            // native exception pointer for the check below.
            nint exception = default;
            // The null argument array fits a constructor that takes no parameters.
            global::Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, global::Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exception);
            global::Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        // Token: 100663407
        // System.Void System.Diagnostics.StackTraceHiddenAttribute..ctor()
        private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;

        static StackTraceHiddenAttribute()
        {
            // Class lookup comes first because class initialization and the method lookup below
            // both need this pointer.
            Il2CppClassPointerStore<StackTraceHiddenAttribute>.NativeClassPtr = global::Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("Sentry.System.Threading.Tasks.Extensions.dll", "System.Diagnostics", "StackTraceHiddenAttribute");
            global::Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<StackTraceHiddenAttribute>.NativeClassPtr);
            NativeMethodInfoPtr__ctor_Public_Void_0 = global::Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StackTraceHiddenAttribute>.NativeClassPtr, 100663407);
        }

        /// <summary>
        /// Wraps an existing native object without running its native constructor.
        /// </summary>
        public StackTraceHiddenAttribute(global::System.IntPtr pointer) : base(pointer)
        {
        }
    }
}
