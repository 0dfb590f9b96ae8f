using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppSystem.Collections.Generic;

using IntPtr = System.IntPtr;

/// <summary>
/// Proxy for a native async sequence: the object that the game hands over implements it.
/// </summary>
public class IAsyncEnumerable<T> : Il2CppObjectBase
{
	static IAsyncEnumerable()
	{
		// Closed over T's native class, so each distinct T binds its own class.
		Il2CppClassPointerStore<IAsyncEnumerable<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("Sentry.Microsoft.Bcl.AsyncInterfaces.dll", "System.Collections.Generic", "IAsyncEnumerable`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) })).TypeHandle.value);
	}

	public IAsyncEnumerable(IntPtr pointer)
		: base(pointer)
	{
	}
}
