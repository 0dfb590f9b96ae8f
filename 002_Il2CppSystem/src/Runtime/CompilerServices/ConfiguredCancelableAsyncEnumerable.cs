/*
 * Wraps a native IL2CPP value type that pairs an async enumerable with a cancellation token and a
 * flag for resuming on the captured context, along with its nested enumerator. Each wrapper holds
 * a pointer to a boxed native instance. Field properties read and write at offsets taken from
 * native field handles, and methods call the native methods through il2cpp_runtime_invoke on the
 * unboxed data. The static constructors must run first: they find the native generic class, close
 * it over T's native class, and cache the field and method handles that every member uses. Each
 * call rethrows any native exception as a managed one and wraps the returned pointer in a new
 * wrapper.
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

namespace Il2CppSystem.Runtime.CompilerServices;

using IntPtr = System.IntPtr;

/// <summary>
/// Each instance wraps a pointer to a boxed native struct, so field offsets are added to the box
/// address and instance calls pass the unboxed address.
/// </summary>
public sealed class ConfiguredCancelableAsyncEnumerable<T> : Il2CppSystem.ValueType
{
	/// <summary>
	/// Native field handles are resolved by name on the closed class in the static constructor, and
	/// their offsets locate each field inside the box.
	/// </summary>
	private static readonly nint NativeFieldInfoPtr__enumerable;
	private static readonly nint NativeFieldInfoPtr__cancellationToken;
	private static readonly nint NativeFieldInfoPtr__continueOnCapturedContext;
	/// <summary>
	/// Native method handles are looked up by metadata token on the closed class in the static
	/// constructor.
	/// </summary>
	private static readonly nint NativeMethodInfoPtr__ctor_Internal_Void_IAsyncEnumerable_1_T_Boolean_CancellationToken_0;
	private static readonly nint NativeMethodInfoPtr_ConfigureAwait_Public_ConfiguredCancelableAsyncEnumerable_1_T_Boolean_0;
	private static readonly nint NativeMethodInfoPtr_WithCancellation_Public_ConfiguredCancelableAsyncEnumerable_1_T_CancellationToken_0;
	private static readonly nint NativeMethodInfoPtr_GetAsyncEnumerator_Public_Enumerator_T_0;
	public unsafe Il2CppSystem.Collections.Generic.IAsyncEnumerable<T> _enumerable
	{
		get
		{
			// The field address is the box address plus the native field offset, and the slot
			// there holds a pointer to the referenced native object.
			IntPtr fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__enumerable);
			IntPtr fieldValue = *(IntPtr*)fieldAddress;
			Il2CppSystem.Collections.Generic.IAsyncEnumerable<T> result;
			// A zero pointer means the native field is null, so no wrapper is created.
			if (fieldValue == IntPtr.Zero)
			{
				result = null;
			}
			else
			{
				// Il2CppObjectPool.Get produces the managed wrapper for the native pointer read
				// from the slot.
				result = Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.IAsyncEnumerable<T>>(fieldValue);
			}
			return result;
		}
		set
		{
			IntPtr box = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The store goes through il2cpp_gc_wbarrier_set_field so the native garbage collector
			// records the new reference held inside the box.
			IL2CPP.il2cpp_gc_wbarrier_set_field(box, (IntPtr)((byte*)box + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__enumerable)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}
	public Il2CppSystem.Threading.CancellationToken _cancellationToken
	{
		get
		{
			IntPtr fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__cancellationToken);
			// Boxing the token's bytes at the field address gives a separate native object to
			// wrap, and this property has no setter.
			return new Il2CppSystem.Threading.CancellationToken(IL2CPP.il2cpp_value_box(Il2CppClassPointerStore<Il2CppSystem.Threading.CancellationToken>.NativeClassPtr, fieldAddress));
		}
	}
	public unsafe bool _continueOnCapturedContext
	{
		get
		{
			IntPtr fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__continueOnCapturedContext);
			// A bool needs no marshalling, so it is read straight from the box memory.
			return *(bool*)fieldAddress;
		}
		set
		{
			*(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__continueOnCapturedContext)) = value;
		}
	}
	static ConfiguredCancelableAsyncEnumerable()
	{
		// This finds the open generic class by assembly, namespace and name, closes it over T's
		// native class with MakeGenericType, and stores the resulting class pointer for every
		// member below.
		Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("Sentry.Microsoft.Bcl.AsyncInterfaces.dll", "System.Runtime.CompilerServices", "ConfiguredCancelableAsyncEnumerable`1"))).MakeGenericType(new Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) })).TypeHandle.value);
		// The native class's static initialisation runs before any of its fields or methods are
		// looked up.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr);
		// Fields are resolved on the closed class, so their offsets match the layout for this T.
		NativeFieldInfoPtr__enumerable = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr, "_enumerable");
		NativeFieldInfoPtr__cancellationToken = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr, "_cancellationToken");
		NativeFieldInfoPtr__continueOnCapturedContext = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr, "_continueOnCapturedContext");
		// The method tokens are resolved against the closed class, so each handle belongs to this
		// T's instantiation.
		NativeMethodInfoPtr__ctor_Internal_Void_IAsyncEnumerable_1_T_Boolean_CancellationToken_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr, 100663312);
		NativeMethodInfoPtr_ConfigureAwait_Public_ConfiguredCancelableAsyncEnumerable_1_T_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr, 100663313);
		NativeMethodInfoPtr_WithCancellation_Public_ConfiguredCancelableAsyncEnumerable_1_T_CancellationToken_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr, 100663314);
		NativeMethodInfoPtr_GetAsyncEnumerator_Public_Enumerator_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr, 100663315);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 612162, XrefRangeEnd = 612165, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe ConfiguredCancelableAsyncEnumerable<T> WithCancellation(Il2CppSystem.Threading.CancellationToken cancellationToken)
	{
		// This validates the wrapper's native pointer up front and discards the result.
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exc = default(IntPtr);
		// The single argument slot receives a pointer to the token's unboxed struct data, because
		// value-type arguments are passed by address.
		void** arguments = stackalloc void*[1];
		*arguments = (void*)IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(cancellationToken));
		// Value-type instance methods are invoked on the unboxed struct address, not on the box.
		IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_WithCancellation_Public_ConfiguredCancelableAsyncEnumerable_1_T_CancellationToken_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), arguments, ref exc);
		// If the native call set an exception pointer, it is thrown as a managed exception before
		// the result is used.
		Il2CppException.RaiseExceptionIfNecessary(exc);
		// il2cpp_runtime_invoke returns a value-type result boxed, so that pointer can back the
		// new wrapper directly.
		return new ConfiguredCancelableAsyncEnumerable<T>(result);
	}

	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 612165, XrefRangeEnd = 612170, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe ConfiguredCancelableAsyncEnumerable<T>.Enumerator GetAsyncEnumerator()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exc = default(IntPtr);
		// The method takes no arguments, so null is passed for the argument array.
		IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetAsyncEnumerator_Public_Enumerator_T_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		// The enumerator struct comes back boxed and is wrapped through the nested class's pointer
		// constructor.
		return new ConfiguredCancelableAsyncEnumerable<T>.Enumerator(result);
	}

	/// <summary>
	/// This wraps an existing native box, such as one returned by a native call.
	/// </summary>
	public ConfiguredCancelableAsyncEnumerable(IntPtr pointer)
		: base(pointer)
	{
	}

	/// <summary>
	/// A new native box of the closed class is allocated with zeroed fields, and no native
	/// constructor is invoked here.
	/// </summary>
	public ConfiguredCancelableAsyncEnumerable()
		: base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr))
	{
	}

	/// <summary>
	/// The nested wrapper for the native enumerator struct follows the same scheme, with fields at
	/// offsets in the box and methods invoked on the unboxed address.
	/// </summary>
	public sealed class Enumerator : Il2CppSystem.ValueType
	{
		private static readonly nint NativeFieldInfoPtr__enumerator;
		private static readonly nint NativeFieldInfoPtr__continueOnCapturedContext;
		private static readonly nint NativeMethodInfoPtr__ctor_Internal_Void_IAsyncEnumerator_1_T_Boolean_0;
		private static readonly nint NativeMethodInfoPtr_MoveNextAsync_Public_ConfiguredValueTaskAwaitable_1_Boolean_0;
		private static readonly nint NativeMethodInfoPtr_get_Current_Public_get_T_0;
		private static readonly nint NativeMethodInfoPtr_DisposeAsync_Public_ConfiguredValueTaskAwaitable_0;
		public unsafe Il2CppSystem.Collections.Generic.IAsyncEnumerator<T> _enumerator
		{
			get
			{
				// The slot at the box address plus the field offset holds a pointer to the native
				// enumerator object, or zero for null.
				IntPtr fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__enumerator);
				IntPtr fieldValue = *(IntPtr*)fieldAddress;
				Il2CppSystem.Collections.Generic.IAsyncEnumerator<T> result;
				if (fieldValue == IntPtr.Zero)
				{
					result = null;
				}
				else
				{
					result = Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.IAsyncEnumerator<T>>(fieldValue);
				}
				return result;
			}
			set
			{
				IntPtr box = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// The write barrier keeps the native garbage collector aware of the enumerator
				// reference stored in the box.
				IL2CPP.il2cpp_gc_wbarrier_set_field(box, (IntPtr)((byte*)box + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__enumerator)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}
		public unsafe bool _continueOnCapturedContext
		{
			get
			{
				IntPtr fieldAddress = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__continueOnCapturedContext);
				return *(bool*)fieldAddress;
			}
			set
			{
				*(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__continueOnCapturedContext)) = value;
			}
		}
		static Enumerator()
		{
			// The nested Enumerator type is looked up by name in the outer closed class, then
			// closed over T's native class so its layout matches this T.
			Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>.Enumerator>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>>.NativeClassPtr, "Enumerator"))).MakeGenericType(new Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) })).TypeHandle.value);
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>.Enumerator>.NativeClassPtr);
			NativeFieldInfoPtr__enumerator = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>.Enumerator>.NativeClassPtr, "_enumerator");
			NativeFieldInfoPtr__continueOnCapturedContext = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>.Enumerator>.NativeClassPtr, "_continueOnCapturedContext");
			// These tokens are resolved against the closed nested class, not the outer one.
			NativeMethodInfoPtr__ctor_Internal_Void_IAsyncEnumerator_1_T_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>.Enumerator>.NativeClassPtr, 100663316);
			NativeMethodInfoPtr_MoveNextAsync_Public_ConfiguredValueTaskAwaitable_1_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>.Enumerator>.NativeClassPtr, 100663317);
			NativeMethodInfoPtr_get_Current_Public_get_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>.Enumerator>.NativeClassPtr, 100663318);
			NativeMethodInfoPtr_DisposeAsync_Public_ConfiguredValueTaskAwaitable_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>.Enumerator>.NativeClassPtr, 100663319);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 612135, XrefRangeEnd = 612141, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe ConfiguredValueTaskAwaitable<bool> MoveNextAsync()
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = default(IntPtr);
			// The native MoveNextAsync result is a boxed awaitable whose awaited bool tells
			// whether another element is available.
			IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_MoveNextAsync_Public_ConfiguredValueTaskAwaitable_1_Boolean_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return new ConfiguredValueTaskAwaitable<bool>(result);
		}

		public unsafe T Current
		{
			[CallerCount(0)]
			[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 612141, XrefRangeEnd = 612147, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
			get
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr exc = default(IntPtr);
				// Current is read through the native getter rather than a field, so each access
				// makes a native call.
				IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Current_Public_get_T_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, ref exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
				// PointerToValueGeneric turns the returned pointer into a T, whether T is a
				// wrapped reference type or a boxed value.
				return IL2CPP.PointerToValueGeneric<T>(result, false, true);
			}
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 612147, XrefRangeEnd = 612155, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe ConfiguredValueTaskAwaitable DisposeAsync()
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = default(IntPtr);
			IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_DisposeAsync_Public_ConfiguredValueTaskAwaitable_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), null, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			// The native DisposeAsync result comes back boxed and is wrapped as a non-generic
			// ConfiguredValueTaskAwaitable.
			return new ConfiguredValueTaskAwaitable(result);
		}

		public Enumerator(IntPtr pointer)
			: base(pointer)
		{
		}

		/// <summary>
		/// A zero-filled native enumerator box of the closed nested class is allocated without
		/// running a native constructor.
		/// </summary>
		public Enumerator()
			: base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<ConfiguredCancelableAsyncEnumerable<T>.Enumerator>.NativeClassPtr))
		{
		}
	}
}
