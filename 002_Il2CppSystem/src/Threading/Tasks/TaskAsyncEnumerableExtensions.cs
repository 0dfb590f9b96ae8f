/*
 * Exposes a native static extension method that pairs an async enumerable with a cancellation
 * token and returns the configured enumerable wrapper. The static constructor finds the native
 * class, runs its initialisation and caches method handles by token, including the generic
 * definition that the nested per-T store closes over T on first use. WithCancellation then invokes
 * that closed method with no instance, passing the source pointer and the unboxed token, and wraps
 * the returned boxed struct.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
using Il2CppInterop.Common;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppSystem.Threading.Tasks;

using IntPtr = System.IntPtr;

public static class TaskAsyncEnumerableExtensions
{
	/// <summary>
	/// Each closed generic type gets its own static Pointer field, so one native method handle is
	/// kept per T.
	/// </summary>
	private sealed class MethodInfoStoreGeneric_ConfigureAwait_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_Boolean_0<T>
	{
		internal static nint Pointer;
	}
	private sealed class MethodInfoStoreGeneric_WithCancellation_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_CancellationToken_0<T>
	{
		internal static nint Pointer;

		// The generic method made for T's native class, as the generic proxies close their classes over T.
		static MethodInfoStoreGeneric_WithCancellation_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_CancellationToken_0()
		{
			// The open method definition is wrapped as a native MethodInfo, closed over T's native
			// type with MakeGenericMethod, and converted back to a method pointer.
			Pointer = IL2CPP.il2cpp_method_get_from_reflection(IL2CPP.Il2CppObjectBaseToPtrNotNull(new Il2CppSystem.Reflection.MethodInfo(IL2CPP.il2cpp_method_get_object(NativeMethodInfoPtr_WithCancellation_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_CancellationToken_0, NativeClassPtr)).MakeGenericMethod(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) }))));
		}
	}
	// A static class can't be a type argument of Il2CppClassPointerStore<T>, so its class pointer is kept here.
	private static readonly nint NativeClassPtr;

	/// <summary>
	/// These handles are resolved by metadata token, and the generic ones are open definitions that
	/// must be closed over T before they are invoked.
	/// </summary>
	private static readonly nint NativeMethodInfoPtr_ConfigureAwait_Public_Static_ConfiguredAsyncDisposable_IAsyncDisposable_Boolean_0;

	private static readonly nint NativeMethodInfoPtr_ConfigureAwait_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_Boolean_0;

	private static readonly nint NativeMethodInfoPtr_WithCancellation_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_CancellationToken_0;

	static TaskAsyncEnumerableExtensions()
	{
		// The class is found by assembly, namespace and name, and it must be set before the
		// handles below, since their tokens are looked up in this class.
		NativeClassPtr = IL2CPP.GetIl2CppClass("Sentry.Microsoft.Bcl.AsyncInterfaces.dll", "System.Threading.Tasks", "TaskAsyncEnumerableExtensions");
		IL2CPP.il2cpp_runtime_class_init(NativeClassPtr);
		NativeMethodInfoPtr_ConfigureAwait_Public_Static_ConfiguredAsyncDisposable_IAsyncDisposable_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(NativeClassPtr, 100663321);
		NativeMethodInfoPtr_ConfigureAwait_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(NativeClassPtr, 100663322);
		NativeMethodInfoPtr_WithCancellation_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_CancellationToken_0 = IL2CPP.GetIl2CppMethodByToken(NativeClassPtr, 100663323);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 612176, XrefRangeEnd = 612178, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public static unsafe Il2CppSystem.Runtime.CompilerServices.ConfiguredCancelableAsyncEnumerable<T> WithCancellation<T>(this Il2CppSystem.Collections.Generic.IAsyncEnumerable<T> source, Il2CppSystem.Threading.CancellationToken cancellationToken)
	{
		// A static method needs no instance, so IntPtr.Zero is passed as the invocation target
		// below.
		IntPtr exc = default(IntPtr);
		// The two argument slots hold the source as a native object pointer and the token as a
		// pointer to its unboxed struct data.
		void** arguments = stackalloc void*[2];
		*arguments = (void*)IL2CPP.Il2CppObjectBaseToPtr(source);
		arguments[1] = (void*)IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(cancellationToken));
		// Uses the per-T pointer, which the store's static constructor makes for T.
		IntPtr result = IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_WithCancellation_Public_Static_ConfiguredCancelableAsyncEnumerable_1_T_IAsyncEnumerable_1_T_CancellationToken_0<T>.Pointer, IntPtr.Zero, arguments, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		// The result is a boxed native struct of the closed type, which is wrapped directly by its
		// pointer constructor.
		return new Il2CppSystem.Runtime.CompilerServices.ConfiguredCancelableAsyncEnumerable<T>(result);
	}
}
