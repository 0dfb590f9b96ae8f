/*
 * Mirrors a native attribute class for managed code: a static constructor binds the native class
 * and its constructor handle, and creating an instance allocates the native object and then
 * invokes that constructor with no arguments.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;

namespace Il2CppSystem.Runtime.CompilerServices;

public sealed class IsReadOnlyAttribute : Il2CppSystem.Attribute
{
    /// <summary>
    /// Zero until the static constructor assigns it; the parameterless constructor relies on it
    /// being set.
    /// </summary>
    private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

    [CallerCount(597)]
    [CachedScanResults(RefRangeStart = 1, RefRangeEnd = 598, XrefRangeStart = 1, XrefRangeEnd = 598, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
    public unsafe IsReadOnlyAttribute()
        : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<IsReadOnlyAttribute>.NativeClassPtr))
    {
        // Receives any native exception raised by the invoked constructor.
        IntPtr exc = default;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        // Turns a non-zero exc into a managed exception, so a failed native constructor is not
        // silently ignored.
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    /// <summary>
    /// Adopts a native object that already exists, so no native constructor is run.
    /// </summary>
    public IsReadOnlyAttribute(IntPtr pointer)
        : base(pointer)
    {
    }

    static IsReadOnlyAttribute()
    {
        Il2CppClassPointerStore<IsReadOnlyAttribute>.NativeClassPtr = IL2CPP.GetIl2CppClass("Sentry.System.Threading.Tasks.Extensions.dll", "System.Runtime.CompilerServices", "IsReadOnlyAttribute");
        // Initializes the native class before the method lookup below.
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<IsReadOnlyAttribute>.NativeClassPtr);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IsReadOnlyAttribute>.NativeClassPtr, 100663298);
    }
}
