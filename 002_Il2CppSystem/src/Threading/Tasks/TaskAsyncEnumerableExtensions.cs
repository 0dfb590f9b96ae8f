using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Common.XrefScans;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.Injection;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppSystem.Threading.Tasks;

using IntPtr = System.IntPtr;

/// <summary>
/// Static extension entry points; native calls pass a zero instance because the methods are static.
/// </summary>
public static class TaskAsyncEnumerableExtensions
{
	/// <summary>
	/// One pointer per T, since each closed generic method has its own native method handle.
	/// </summary>
	private sealed class MethodInfoStoreGeneric_ConfigureAwait_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_Boolean_0<T>
	{
		internal static nint Pointer;
	}
	private sealed class MethodInfoStoreGeneric_WithCancellation_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_CancellationToken_0<T>
	{
		internal static nint Pointer;
	}
	private static readonly nint NativeMethodInfoPtr_ConfigureAwait_Public_Static_ConfiguredAsyncDisposable_IAsyncDisposable_Boolean_0;

	private static readonly nint NativeMethodInfoPtr_ConfigureAwait_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_Boolean_0;

	private static readonly nint NativeMethodInfoPtr_WithCancellation_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_CancellationToken_0;

    [CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 612176, XrefRangeEnd = 612178, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public static unsafe Il2CppSystem.Runtime.CompilerServices.ConfiguredCancelableAsyncEnumerable<T> WithCancellation<T>(this Il2CppSystem.Collections.Generic.IAsyncEnumerable<T> source, Il2CppSystem.Threading.CancellationToken cancellationToken)
	{
		IntPtr exc = default(IntPtr);
		// Two slots in parameter order: the sequence reference, then the unboxed token bytes.
		void** ptr = stackalloc void*[2];
		*ptr = (void*)IL2CPP.Il2CppObjectBaseToPtr(source);
		ptr[1] = (void*)IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(cancellationToken));
		// Uses the per-T pointer, which is read from a static field that the shown code never
		// assigns, so it stays zero unless it is set somewhere else.
		IntPtr intPtr = IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_WithCancellation_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_CancellationToken_0<T>.Pointer, IntPtr.Zero, (void**)ptr, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		// Wraps the boxed value the native call returns; the source sequence itself is not
		// modified.
		return new Il2CppSystem.Runtime.CompilerServices.ConfiguredCancelableAsyncEnumerable<T>(intPtr);
	}
}
