// Stand-in for Il2CppInterop's Common and Runtime libraries, which no registry here serves: only the members that the
// proxies call, working against the stand-in IL2CPP runtime of NativeRuntime.cs.
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Common.Attributes
{
    public class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count) { }
    }

    public class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;
        public long MetadataInitTokenRva, MetadataInitFlagRva;
    }

    public class OriginalNameAttribute : Attribute
    {
        public OriginalNameAttribute(string assemblyName, string @namespace, string name) { }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer) => Pointer = pointer;

        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public class Il2CppReferenceArray<T> : Il2CppObjectBase where T : Il2CppObjectBase
    {
        public Il2CppReferenceArray(T[] arr) : base(NativeRuntime.NewArray(Array.ConvertAll(arr, IL2CPP.Il2CppObjectBaseToPtr))) { }
    }
}

namespace Il2CppInterop.Runtime
{
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        // A primitive is mscorlib's own class; a proxy's static constructor stores its class here itself.
        static Il2CppClassPointerStore()
        {
            if (typeof(T).IsPrimitive) NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", typeof(T).Name);
            else RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }

    public static class Il2CppObjectPool
    {
        public static T Get<T>(IntPtr ptr) where T : Il2CppObjectBase => (T)Activator.CreateInstance(typeof(T), ptr);
    }

    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(NativeRuntime.ReadString(NativeRuntime.Field(exception, "_message"))) { }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero) throw new Il2CppException(returnedException);
        }
    }

    public static unsafe class IL2CPP
    {
        static NativeClass Class(IntPtr klass) => NativeRecord.From<NativeClass>(klass);

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
            NativeRuntime.Class(assemblyName, namespaze, className)?.Pointer ?? IntPtr.Zero;

        public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName) =>
            Class(enclosingType).Nested.Find(c => c.Name == nestedTypeName)?.Pointer ?? IntPtr.Zero;

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) =>
            Array.Find(Class(clazz).Fields, f => f.Name == fieldName)?.Pointer ?? IntPtr.Zero;

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) =>
            Array.Find(Class(clazz).Methods, m => m.Token == token)?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) => obj?.Pointer ?? throw new NullReferenceException();

        public static T PointerToValueGeneric<T>(IntPtr objectPointer, bool isFieldPointer, bool valueTypeWouldBeBoxed)
        {
            if (typeof(T).IsValueType) return Unsafe.Read<T>((void*)(isFieldPointer || !valueTypeWouldBeBoxed ? objectPointer : il2cpp_object_unbox(objectPointer)));
            if (isFieldPointer) objectPointer = *(IntPtr*)objectPointer;
            return objectPointer == IntPtr.Zero ? default : (T)Activator.CreateInstance(typeof(T), objectPointer);
        }

        public static IntPtr il2cpp_object_new(IntPtr klass) => NativeRuntime.New(Class(klass));

        /// <summary>
        /// Does nothing here, whereas IL2CPP's il2cpp_runtime_class_init runs the native class's
        /// static constructor.
        /// </summary>
        public static void il2cpp_runtime_class_init(IntPtr klass) { }

        // A native exception comes back in exc, as the runtime's own does.
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            try
            {
                var m = NativeRecord.From<NativeMethod>(method);
                return m.Body(m, obj, param);
            }
            catch (Exception e)
            {
                exc = NativeRuntime.NewException(e);
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// A class pointer doubles as its type handle in this stub. In IL2CPP an Il2CppType is a
        /// separate structure from its Il2CppClass.
        /// </summary>
        public static IntPtr il2cpp_class_get_type(IntPtr klass) => klass;

        public static IntPtr il2cpp_class_from_type(IntPtr type) => type;

        /// <summary>
        /// Allocates a new RuntimeType object on every call. IL2CPP returns one cached object per
        /// type, so two lookups of the same class here give different pointers where IL2CPP's would
        /// match.
        /// </summary>
        public static IntPtr il2cpp_type_get_object(IntPtr type)
        {
            var obj = NativeRuntime.New(NativeRuntime.RuntimeTypeClass);
            NativeRuntime.Field(obj, "_impl") = type;
            return obj;
        }

        public static IntPtr il2cpp_object_get_class(IntPtr obj) => *(IntPtr*)obj;

        public static IntPtr il2cpp_object_unbox(IntPtr obj) => obj + NativeRuntime.HeaderSize;

        public static IntPtr il2cpp_value_box(IntPtr klass, IntPtr data)
        {
            var box = il2cpp_object_new(klass);
            Buffer.MemoryCopy((void*)data, (void*)il2cpp_object_unbox(box), Class(klass).Size, Class(klass).Size);
            return box;
        }

        public static uint il2cpp_field_get_offset(IntPtr field) => (uint)NativeRecord.From<NativeField>(field).Offset;

        /// <summary>
        /// A plain store with no GC write barrier, unlike IL2CPP's, which also informs its garbage
        /// collector.
        /// </summary>
        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr gcObj) => *(IntPtr*)targetAddress = gcObj;

        public static IntPtr il2cpp_method_get_object(IntPtr method, IntPtr refclass)
        {
            var obj = NativeRuntime.New(NativeRuntime.MethodInfoClass);
            NativeRuntime.Field(obj, "_method") = method;
            return obj;
        }

        public static IntPtr il2cpp_method_get_from_reflection(IntPtr method) => NativeRuntime.Field(method, "_method");
    }
}
