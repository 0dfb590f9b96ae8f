// The README's example: what a mod does with these proxies, here on the stand-in runtime of stubs/. The numbers on
// the command line are the game's native async sequence.
using System;
using System.Linq;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppMicrosoft.CodeAnalysis;
using Il2CppSystem.Collections.Generic;
using Il2CppSystem.Diagnostics;
using Il2CppSystem.Runtime.CompilerServices;
using Il2CppSystem.Threading;
using Il2CppSystem.Threading.Tasks;

foreach (var attribute in new Il2CppSystem.Attribute[] { new EmbeddedAttribute(), new IsReadOnlyAttribute(), new StackTraceHiddenAttribute(), new __BlockReflectionAttribute(), new EnumeratorCancellationAttribute() })
    Console.WriteLine(attribute.GetIl2CppType().FullName);

var source = new IAsyncEnumerable<int>(Game.AsyncSequence(args.Select(int.Parse).ToArray()));
var token = new CancellationToken(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CancellationToken>.NativeClassPtr));
var enumerator = source.WithCancellation(token).GetAsyncEnumerator();
// The awaitable that MoveNextAsync gives holds the step's result.
while (IL2CPP.PointerToValueGeneric<bool>(enumerator.MoveNextAsync().Pointer, false, true))
    Console.WriteLine(enumerator.Current);
enumerator.DisposeAsync();
