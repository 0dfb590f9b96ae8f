/*
 * Wraps a native attribute class that has only a parameterless constructor. The static constructor
 * finds the native class by assembly, namespace and name, runs its class initialisation and caches
 * the constructor handle by token. The public parameterless constructor then allocates a native
 * object and runs that native constructor on it, while the pointer constructor wraps an existing
 * object.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppSystem.Runtime.CompilerServices;

using IntPtr = System.IntPtr;

public sealed class EnumeratorCancellationAttribute : Il2CppSystem.Attribute
{
	private static readonly nint NativeMethodInfoPtr__ctor_Public_Void_0;
	[CallerCount(597)]
	[CachedScanResults(RefRangeStart = 1, RefRangeEnd = 598, XrefRangeStart = 1, XrefRangeEnd = 598, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe EnumeratorCancellationAttribute()
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<EnumeratorCancellationAttribute>.NativeClassPtr))
	{
		IntPtr exc = default(IntPtr);
		// Because this is a reference type, the native constructor is invoked on the object
		// pointer itself, with no arguments.
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
		// Any native exception from the constructor is rethrown here, after the native object has
		// already been allocated.
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	public EnumeratorCancellationAttribute(IntPtr pointer)
		: base(pointer)
	{
	}

	static EnumeratorCancellationAttribute()
	{
		Il2CppClassPointerStore<EnumeratorCancellationAttribute>.NativeClassPtr = IL2CPP.GetIl2CppClass("Sentry.Microsoft.Bcl.AsyncInterfaces.dll", "System.Runtime.CompilerServices", "EnumeratorCancellationAttribute");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<EnumeratorCancellationAttribute>.NativeClassPtr);
		NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<EnumeratorCancellationAttribute>.NativeClassPtr, 100663320);
	}
}
