// Stand-in for the game's Il2Cppmscorlib proxies: only the classes and members that the proxies, tests and example
// call, over the stand-in runtime's mscorlib classes.
using System.Linq;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        public Object(System.IntPtr pointer) : base(pointer) { }

        public Type GetIl2CppType() => Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.il2cpp_object_get_class(Pointer)));
    }

    public class Attribute : Object
    {
        public Attribute(System.IntPtr pointer) : base(pointer) { }
    }

    public class ValueType : Object
    {
        public ValueType(System.IntPtr pointer) : base(pointer) { }
    }

    public sealed class String : Object
    {
        public String(System.IntPtr pointer) : base(pointer) { }
    }

    public struct RuntimeTypeHandle
    {
        public System.IntPtr value;
    }

    public class Type : Object
    {
        public Type(System.IntPtr pointer) : base(pointer) { }

        public static Type internal_from_handle(System.IntPtr handle) => new(IL2CPP.il2cpp_type_get_object(handle));

        public RuntimeTypeHandle TypeHandle => new() { value = NativeRuntime.Field(Pointer, "_impl") };

        /// <summary>
        /// For a closed generic class this gives names like
        /// ConfiguredValueTaskAwaitable`1[System.Int32]. It omits the assembly-qualified double
        /// brackets that .NET's Type.FullName uses.
        /// </summary>
        public string FullName => NativeRecord.From<NativeClass>(TypeHandle.value).FullName;

        /// <summary>
        /// Nothing checks the argument count or the constraints here, unlike .NET's
        /// MakeGenericType, which throws ArgumentException on a mismatch.
        /// </summary>
        public Type MakeGenericType(Il2CppReferenceArray<Type> typeArguments) =>
            internal_from_handle(NativeRecord.From<NativeClass>(TypeHandle.value).Close(Handles(typeArguments)).Pointer);

        internal static System.IntPtr[] Handles(Il2CppReferenceArray<Type> types) =>
            NativeRuntime.ArrayItems(types.Pointer).Select(type => NativeRuntime.Field(type, "_impl")).ToArray();
    }
}

namespace Il2CppSystem.Reflection
{
    public class MethodInfo : Object
    {
        public MethodInfo(System.IntPtr pointer) : base(pointer) { }

        public MethodInfo MakeGenericMethod(Il2CppReferenceArray<Type> typeArguments)
        {
            var method = NativeRecord.From<NativeMethod>(IL2CPP.il2cpp_method_get_from_reflection(Pointer)).Close(Type.Handles(typeArguments));
            return new(IL2CPP.il2cpp_method_get_object(method.Pointer, method.Owner.Pointer));
        }
    }
}

namespace Il2CppSystem.Threading
{
    public sealed class CancellationToken : ValueType
    {
        static CancellationToken()
        {
            Il2CppClassPointerStore<CancellationToken>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System.Threading", "CancellationToken");
        }

        public CancellationToken(System.IntPtr pointer) : base(pointer) { }
    }
}
