// Stand-in for the game's IL2CPP runtime, the host that the proxies run in, which is not rebuilt here. An object is a
// zeroed block of unmanaged memory whose 16-byte header starts with its class; each field takes one 8-byte word after
// the header. Class, field and method handles are GC handles of the records below; a native body is a C# delegate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Il2CppInterop.Runtime.Runtime
{
    // self is the object, or for a value type its unboxed data; args hold object pointers or pointers to value data.
    public unsafe delegate IntPtr NativeBody(NativeMethod method, IntPtr self, void** args);

    public abstract class NativeRecord
    {
        public readonly IntPtr Pointer;

        protected NativeRecord() => Pointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));

        public static T From<T>(IntPtr handle) where T : NativeRecord => (T)GCHandle.FromIntPtr(handle).Target;
    }

    public sealed class NativeField(string name, int offset) : NativeRecord
    {
        public readonly string Name = name;
        public readonly int Offset = offset;
    }

    public sealed class NativeMethod(int token, string name, NativeBody body = null) : NativeRecord
    {
        public readonly int Token = token;
        public readonly string Name = name;
        public readonly NativeBody Body = body;
        public NativeClass Owner;
        public IntPtr[] GenericArguments = [];

        public NativeMethod Close(IntPtr[] arguments) => new(Token, Name, Body) { Owner = Owner, GenericArguments = arguments };
    }

    public sealed class NativeClass : NativeRecord
    {
        public readonly string Namespace, Name;
        public readonly NativeClass Declaring;
        public readonly NativeField[] Fields;
        public readonly NativeMethod[] Methods;
        public readonly List<NativeClass> Nested;
        public readonly IntPtr[] GenericArguments = [];
        readonly Dictionary<string, NativeClass> closed = [];

        public NativeClass(string ns, string name, string fields, NativeClass declaring, params NativeMethod[] methods)
        {
            (Namespace, Name, Declaring, Methods, Nested) = (ns, name, declaring, methods, []);
            // Every field gets one 8-byte word whatever its type, so a Boolean's m_value takes 8
            // bytes where IL2CPP gives it 1.
            Fields = fields.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select((f, i) => new NativeField(f, NativeRuntime.HeaderSize + 8 * i)).ToArray();
            foreach (var method in methods) method.Owner = this;
        }

        // A closed class has the definition's fields, methods and nested types.
        NativeClass(NativeClass definition, IntPtr[] arguments)
        {
            (Namespace, Name, Declaring, Fields, Nested, GenericArguments) = (definition.Namespace, definition.Name, definition.Declaring, definition.Fields, definition.Nested, arguments);
            Methods = definition.Methods.Select(m => new NativeMethod(m.Token, m.Name, m.Body) { Owner = this }).ToArray();
        }

        public int Size => 8 * Fields.Length;

        public int Offset(string field) => Array.Find(Fields, f => f.Name == field).Offset;

        public string FullName => (Declaring == null ? Namespace + "." : Declaring.FullName + "+") + Name +
            (GenericArguments.Length == 0 ? "" : "[" + string.Join(",", GenericArguments.Select(a => From<NativeClass>(a).FullName)) + "]");

        // One closed class for each argument list.
        public NativeClass Close(IntPtr[] arguments)
        {
            lock (closed)
            {
                var key = string.Join(",", arguments);
                if (!closed.TryGetValue(key, out var result)) closed[key] = result = new NativeClass(this, arguments);
                return result;
            }
        }
    }

    public static unsafe class NativeRuntime
    {
        public const int HeaderSize = 16;
        static readonly Dictionary<string, NativeClass> classes = [];
        public static readonly NativeClass BooleanClass = Define("mscorlib.dll", "System", "Boolean", "m_value"),
            Int32Class = Define("mscorlib.dll", "System", "Int32", "m_value"),
            StringClass = Define("mscorlib.dll", "System", "String", "_stringLength"),
            ArrayClass = Define("mscorlib.dll", "System", "Object[]", "max_length"),
            ExceptionClass = Define("mscorlib.dll", "System", "Exception", "_message"),
            RuntimeTypeClass = Define("mscorlib.dll", "System", "RuntimeType", "_impl"),
            MethodInfoClass = Define("mscorlib.dll", "System.Reflection", "MethodInfo", "_method");

        static NativeRuntime()
        {
            Define("mscorlib.dll", "System.Threading", "CancellationToken", "_source");
            Game.Load();
        }

        public static NativeClass Define(string assembly, string ns, string name, string fields, params NativeMethod[] methods) =>
            classes[$"{assembly}/{ns}.{name}"] = new NativeClass(ns, name, fields, null, methods);

        public static NativeClass Class(string assembly, string ns, string name) => classes.GetValueOrDefault($"{assembly}/{ns}.{name}");

        public static NativeClass ClassOf(IntPtr obj) => NativeRecord.From<NativeClass>(*(IntPtr*)obj);

        public static IntPtr New(NativeClass klass, int extra = 0)
        {
            // Nothing here ever frees this memory, whereas IL2CPP objects are reclaimed by its
            // garbage collector.
            var obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(HeaderSize + klass.Size + extra));
            *(IntPtr*)obj = klass.Pointer;
            return obj;
        }

        public static ref IntPtr Field(IntPtr obj, string name) => ref *(IntPtr*)(obj + ClassOf(obj).Offset(name));

        public static IntPtr Box(NativeClass klass, long value)
        {
            var box = New(klass);
            *(long*)(box + HeaderSize) = value;
            return box;
        }

        // A virtual call: the method is found by name on the object's class.
        public static IntPtr Call(IntPtr obj, string name, params IntPtr[] args)
        {
            if (obj == IntPtr.Zero) throw new NullReferenceException();
            // Takes the first method with that name on the object's class, ignoring overloads and
            // the vtable slot that an IL2CPP virtual call dispatches through.
            var method = Array.Find(ClassOf(obj).Methods, m => m.Name == name);
            fixed (IntPtr* a = args) return method.Body(method, obj, (void**)a);
        }

        public static IntPtr NewException(Exception e)
        {
            var exception = New(ExceptionClass);
            Field(exception, "_message") = NewString($"{e.GetType().FullName}: {e.Message}");
            return exception;
        }

        // An array or a string holds its length in its one field and its items after it.
        public static IntPtr NewArray(IntPtr[] items)
        {
            // Items start 24 bytes in, after max_length at 16. IL2CPP's arrays keep a bounds
            // pointer before max_length, so their items start at 32.
            var array = New(ArrayClass, 8 * items.Length);
            Field(array, "max_length") = items.Length;
            items.CopyTo(new Span<IntPtr>((void*)(array + HeaderSize + 8), items.Length));
            return array;
        }

        public static IntPtr[] ArrayItems(IntPtr array) => new Span<IntPtr>((void*)(array + HeaderSize + 8), (int)Field(array, "max_length")).ToArray();

        public static IntPtr NewString(string value)
        {
            // Characters start 24 bytes in, after an 8-byte length. IL2CPP's strings hold a 4-byte
            // length at 16 and their characters from 20.
            var str = New(StringClass, 2 * value.Length);
            Field(str, "_stringLength") = value.Length;
            value.CopyTo(new Span<char>((void*)(str + HeaderSize + 8), value.Length));
            return str;
        }

        public static string ReadString(IntPtr str) => new((char*)(str + HeaderSize + 8), 0, (int)Field(str, "_stringLength"));
    }
}
