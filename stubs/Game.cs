// Stand-in for the game's side of its IL2CPP runtime: each native class that a proxy binds, under the assembly,
// namespace, name, field names and method tokens that the proxy uses, with native bodies for the methods that a proxy
// calls, and the game's own native async sequence of boxed Int32 values, which a caller wraps as IAsyncEnumerable<int>.
using System;
using System.Runtime.CompilerServices;
using static Il2CppInterop.Runtime.Runtime.NativeRuntime;

namespace Il2CppInterop.Runtime.Runtime
{
    public static unsafe class Game
    {
        const string Extensions = "Sentry.System.Threading.Tasks.Extensions.dll", Interfaces = "Sentry.Microsoft.Bcl.AsyncInterfaces.dll";
        const string CompilerServices = "System.Runtime.CompilerServices", Sources = "System.Threading.Tasks.Sources", GameAssembly = "Assembly-CSharp.dll";

        // A native async sequence of the given items, as the game hands one over.
        public static IntPtr AsyncSequence(params int[] items)
        {
            var sequence = New(Class(GameAssembly, "Game", "AsyncSequence"));
            Field(sequence, "_items") = NewArray(Array.ConvertAll(items, item => Box(Int32Class, item)));
            return sequence;
        }

        // A marker attribute's constructor does nothing, as System.Attribute's does.
        static void Marker(string assembly, string ns, string name, int token) =>
            Define(assembly, ns, name, "", new NativeMethod(token, ".ctor", (method, self, args) => IntPtr.Zero));

        // A field of a value type's unboxed data.
        static ref IntPtr UnboxedField(NativeMethod method, IntPtr self, string field) => ref *(IntPtr*)(self - HeaderSize + method.Owner.Offset(field));

        internal static void Load()
        {
            Marker(Extensions, "Microsoft.CodeAnalysis", "EmbeddedAttribute", 100663297);
            Marker(Extensions, CompilerServices, "IsReadOnlyAttribute", 100663298);
            Marker(Extensions, "System.Diagnostics", "StackTraceHiddenAttribute", 100663407);
            Marker(Extensions, CompilerServices, "__BlockReflectionAttribute", 100663406);
            Marker(Interfaces, CompilerServices, "EnumeratorCancellationAttribute", 100663320);
            Define(Extensions, "System", "ThrowHelper", "", new(100663299, "ThrowArgumentNullException"), new(100663300, "ThrowArgumentOutOfRangeException"),
                new(100663301, "GetArgumentNullException"), new(100663302, "GetArgumentOutOfRangeException"), new(100663303, "GetArgumentName"));
            Define(Extensions, Sources, "IValueTaskSource", "", new(100663354, "GetStatus"), new(100663355, "OnCompleted"), new(100663356, "GetResult"));
            Define(Extensions, Sources, "IValueTaskSource`1", "", new(100663357, "GetStatus"), new(100663358, "OnCompleted"), new(100663359, "GetResult"));
            var awaitable = Define(Extensions, CompilerServices, "ConfiguredValueTaskAwaitable", "_value");
            var awaitableOfResult = Define(Extensions, CompilerServices, "ConfiguredValueTaskAwaitable`1", "_value");
            Define(Interfaces, "System.Collections.Generic", "IAsyncEnumerable`1", "");
            Define(Interfaces, "System.Collections.Generic", "IAsyncEnumerator`1", "");

            // ConfigureAwait has no body here, so invoking it makes il2cpp_runtime_invoke return a
            // native NullReferenceException from the null delegate. In .NET it returns a copy with
            // the new continueOnCapturedContext. The two ConfigureAwait overloads of
            // TaskAsyncEnumerableExtensions below behave the same way.
            var enumerable = Define(Interfaces, CompilerServices, "ConfiguredCancelableAsyncEnumerable`1", "_enumerable _cancellationToken _continueOnCapturedContext",
                new(100663312, ".ctor"), new(100663313, "ConfigureAwait"),
                new(100663314, "WithCancellation", (method, self, args) =>
                {
                    var copy = IL2CPP.il2cpp_value_box(method.Owner.Pointer, self);
                    Field(copy, "_cancellationToken") = *(IntPtr*)args[0];
                    return copy;
                }),
                new(100663315, "GetAsyncEnumerator", (method, self, args) =>
                {
                    var enumerator = New(method.Owner.Nested[0].Close(method.Owner.GenericArguments));
                    Field(enumerator, "_enumerator") = Call(UnboxedField(method, self, "_enumerable"), "GetAsyncEnumerator", (IntPtr)Unsafe.AsPointer(ref UnboxedField(method, self, "_cancellationToken")));
                    Field(enumerator, "_continueOnCapturedContext") = UnboxedField(method, self, "_continueOnCapturedContext");
                    return enumerator;
                }));
            // MoveNextAsync here copies the inner step's Boolean data straight into the
            // awaitable's _value word, so reading the box gives the result at once. In .NET the
            // awaitable wraps a ValueTask<bool> that still has to be awaited.
            enumerable.Nested.Add(new NativeClass("", "Enumerator", "_enumerator _continueOnCapturedContext", enumerable,
                new(100663316, ".ctor"),
                new(100663317, "MoveNextAsync", (method, self, args) =>
                    IL2CPP.il2cpp_value_box(awaitableOfResult.Close([BooleanClass.Pointer]).Pointer, IL2CPP.il2cpp_object_unbox(Call(UnboxedField(method, self, "_enumerator"), "MoveNextAsync")))),
                new(100663318, "get_Current", (method, self, args) => Call(UnboxedField(method, self, "_enumerator"), "get_Current")),
                new(100663319, "DisposeAsync", (method, self, args) =>
                {
                    Call(UnboxedField(method, self, "_enumerator"), "DisposeAsync");
                    // Returns a new zeroed awaitable rather than one that wraps the task from the
                    // inner DisposeAsync.
                    return New(awaitable);
                })));

            Define(Interfaces, "System.Threading.Tasks", "TaskAsyncEnumerableExtensions", "",
                new(100663321, "ConfigureAwait"), new(100663322, "ConfigureAwait"),
                new(100663323, "WithCancellation", (method, self, args) =>
                {
                    var value = New(enumerable.Close(method.GenericArguments));
                    Field(value, "_enumerable") = (IntPtr)args[0];
                    Field(value, "_cancellationToken") = *(IntPtr*)args[1];
                    Field(value, "_continueOnCapturedContext") = 1;
                    return value;
                }));

            // The game's own sequence; its enumerator's _index counts the steps taken, and disposing it ends them.
            var enumerator = Define(GameAssembly, "Game", "AsyncSequenceEnumerator", "_items _index",
                new(0, "MoveNextAsync", (method, self, args) => Box(BooleanClass, ++Field(self, "_index") <= ArrayItems(Field(self, "_items")).Length ? 1 : 0)),
                new(0, "get_Current", (method, self, args) => ArrayItems(Field(self, "_items"))[Field(self, "_index") - 1]),
                new(0, "DisposeAsync", (method, self, args) =>
                {
                    Field(self, "_index") = ArrayItems(Field(self, "_items")).Length;
                    return IntPtr.Zero;
                }));
            Define(GameAssembly, "Game", "AsyncSequence", "_items", new NativeMethod(0, "GetAsyncEnumerator", (method, self, args) =>
            {
                var result = New(enumerator);
                Field(result, "_items") = Field(self, "_items");
                return result;
            }));
        }
    }
}
