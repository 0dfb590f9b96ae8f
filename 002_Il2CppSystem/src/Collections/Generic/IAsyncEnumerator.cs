using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppSystem.Collections.Generic;

using IntPtr = System.IntPtr;

/// <summary>
/// Proxy for the native enumerator that an async sequence hands out for one pass.
/// </summary>
public class IAsyncEnumerator<T> : Il2CppObjectBase
{
	static IAsyncEnumerator()
	{
		// Closed over T's native class, so each distinct T binds its own class.
		Il2CppClassPointerStore<IAsyncEnumerator<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("Sentry.Microsoft.Bcl.AsyncInterfaces.dll", "System.Collections.Generic", "IAsyncEnumerator`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) })).TypeHandle.value);
	}

	public IAsyncEnumerator(IntPtr pointer)
		: base(pointer)
	{
	}
}
