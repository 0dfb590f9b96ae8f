using System;
using System.Linq;
using System.Reflection;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;
using Il2CppMicrosoft.CodeAnalysis;
using Il2CppSystem;
using Il2CppSystem.Collections.Generic;
using Il2CppSystem.Diagnostics;
using Il2CppSystem.Runtime.CompilerServices;
using Il2CppSystem.Threading;
using Il2CppSystem.Threading.Tasks;
using Il2CppSystem.Threading.Tasks.Sources;
using Xunit;

// The real proxies of both parts, on the stand-in runtime of stubs/.
public unsafe class ProxyTests
{
    [Fact]
    public void MarkerAttributesAreNewNativeObjectsOfTheirOwnClasses()
    {
        Il2CppSystem.Attribute[] attributes = [new EmbeddedAttribute(), new IsReadOnlyAttribute(), new StackTraceHiddenAttribute(), new __BlockReflectionAttribute(), new EnumeratorCancellationAttribute()];
        Assert.Equal(["Microsoft.CodeAnalysis.EmbeddedAttribute", "System.Runtime.CompilerServices.IsReadOnlyAttribute", "System.Diagnostics.StackTraceHiddenAttribute",
            "System.Runtime.CompilerServices.__BlockReflectionAttribute", "System.Runtime.CompilerServices.EnumeratorCancellationAttribute"], attributes.Select(a => a.GetIl2CppType().FullName));
        // Five distinct pointers show that each constructor allocated its own object rather than
        // sharing one.
        Assert.Equal(5, attributes.Select(a => a.Pointer).Distinct().Count());
    }

    // Each proxy, generic ones closed over int, binds its own native class, every field and method, and wraps a pointer.
    [Fact]
    public void EveryProxyBindsItsClassAndMembersAndWrapsANativeObject()
    {
        // Both proxy assemblies are scanned. TaskAsyncEnumerableExtensions is named outright
        // because the Il2CppObjectBase assignability test alone does not take it in.
        var proxies = typeof(ThrowHelper).Assembly.GetTypes().Concat(typeof(EnumeratorCancellationAttribute).Assembly.GetTypes())
            .Where(t => typeof(Il2CppObjectBase).IsAssignableFrom(t) || t == typeof(TaskAsyncEnumerableExtensions)).ToArray();
        // Adding or removing a proxy changes this count of 15.
        Assert.Equal(15, proxies.Length);
        foreach (var proxy in proxies)
        {
            // A static constructor runs only on a closed type, so each generic definition is
            // closed over int. Il2CppClassPointerStore<int> then resolves to mscorlib's
            // System.Int32 through its primitive branch.
            var type = proxy.IsGenericTypeDefinition ? proxy.MakeGenericType(typeof(int)) : proxy;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            // Every non-public static field whose name starts with Native is taken as a native
            // handle, and none of them may be zero.
            var handles = type.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => f.Name.StartsWith("Native")).ToArray();
            Assert.All(handles, f => Assert.NotEqual(IntPtr.Zero, (IntPtr)f.GetValue(null)));
            // A static class, which is sealed and abstract in metadata, keeps its class pointer in
            // its own NativeClassPtr field. Any other proxy keeps it in Il2CppClassPointerStore of
            // its type.
            var klass = (IntPtr)(type.IsSealed && type.IsAbstract ? handles.Single(f => f.Name == "NativeClassPtr") : typeof(Il2CppClassPointerStore<>).MakeGenericType(type).GetField("NativeClassPtr")).GetValue(null);
            // For example, Il2CppSystem.Runtime.CompilerServices.ConfiguredValueTaskAwaitable`1
            // closed over int must come back as
            // System.Runtime.CompilerServices.ConfiguredValueTaskAwaitable`1[System.Int32].
            Assert.Equal(proxy.FullName.Substring("Il2Cpp".Length) + (proxy.IsGenericTypeDefinition ? "[System.Int32]" : ""), Il2CppSystem.Type.internal_from_handle(klass).FullName);
            // Abstract proxies, the static class among them, cannot be instantiated, so they get
            // no wrapping check.
            if (type.IsAbstract) continue;
            var pointer = IL2CPP.il2cpp_object_new(klass);
            // The proxy must keep the pointer it was given, unchanged.
            Assert.Equal(pointer, ((Il2CppObjectBase)Activator.CreateInstance(type, pointer)).Pointer);
        }
    }

    [Fact]
    public void AConfiguredSequenceCopiedWithATokenStepsThroughItsItems()
    {
        var source = new IAsyncEnumerable<int>(Game.AsyncSequence(4, 8, 15));
        var value = new ConfiguredCancelableAsyncEnumerable<int> { _enumerable = source, _continueOnCapturedContext = true };
        // The mark 7 lets the copy's token be told apart from the original's.
        var copy = value.WithCancellation(Token(7));
        Assert.Equal((source.Pointer, 7, true), (copy._enumerable.Pointer, Source(copy._cancellationToken), copy._continueOnCapturedContext));
        // The original still reads 0, its zeroed token, so WithCancellation changed only the copy.
        Assert.Equal(0, Source(value._cancellationToken));
        Assert.Equal([4, 8, 15], Items(copy));
    }

    [Fact]
    public void WithCancellationConfiguresANativeSequence()
    {
        var source = new IAsyncEnumerable<int>(Game.AsyncSequence(16, 23, 42, 4));
        var value = source.WithCancellation(Token(9));
        Assert.Equal((source.Pointer, 9, true), (value._enumerable.Pointer, Source(value._cancellationToken), value._continueOnCapturedContext));
        Assert.Equal([16, 23, 42, 4], Items(value));
    }

    [Fact]
    public void AZeroedEnumeratorStepsIntoANativeNullReference()
    {
        // A default enumerator's _enumerator word is zero, so the native MoveNextAsync's Call
        // throws NullReferenceException. il2cpp_runtime_invoke turns that into a native exception
        // whose message starts with the managed type's full name, and the test expects it to
        // surface as an Il2CppException.
        var exception = Assert.Throws<Il2CppException>(() => new ConfiguredCancelableAsyncEnumerable<int>.Enumerator().MoveNextAsync());
        Assert.Contains("NullReferenceException", exception.Message);
    }

    [Fact]
    public void ANullTokenThrowsBeforeAnyNativeCall()
    {
        // Expecting the managed NullReferenceException rather than an Il2CppException means the
        // null must be rejected before the native side is reached.
        Assert.Throws<NullReferenceException>(() => new IAsyncEnumerable<int>(Game.AsyncSequence(1)).WithCancellation(null));
    }

    [Fact]
    public void EnumsKeepTheirNativeValues()
    {
        // Each enum member must keep its native ordinal, counting up from 0.
        Assert.Equal([0, 1, 2], new[] { ExceptionArgument.task, ExceptionArgument.source, ExceptionArgument.state }.Select(v => (int)v));
        Assert.Equal([0, 1, 2, 3], new[] { ValueTaskSourceStatus.Pending, ValueTaskSourceStatus.Succeeded, ValueTaskSourceStatus.Faulted, ValueTaskSourceStatus.Canceled }.Select(v => (int)v));
        Assert.Equal([0, 1, 2], new[] { ValueTaskSourceOnCompletedFlags.None, ValueTaskSourceOnCompletedFlags.UseSchedulingContext, ValueTaskSourceOnCompletedFlags.FlowExecutionContext }.Select(v => (int)v));
    }

    // A token whose native _source field holds the given mark.
    static CancellationToken Token(int source)
    {
        // A zeroed CancellationToken box whose _source is the first word after the 16-byte header,
        // which is where unboxing points. Token(7) writes 7 there, and Source reads the same word
        // back as 7.
        var token = new CancellationToken(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CancellationToken>.NativeClassPtr));
        *(IntPtr*)IL2CPP.il2cpp_object_unbox(token.Pointer) = source;
        return token;
    }

    static int Source(CancellationToken token) => (int)*(IntPtr*)IL2CPP.il2cpp_object_unbox(token.Pointer);

    // Steps through as a caller does, reading each awaited result from the boxed awaitable.
    static int[] Items(ConfiguredCancelableAsyncEnumerable<int> value)
    {
        var enumerator = value.GetAsyncEnumerator();
        // The enumerator must carry the sequence's flag and a non-null inner enumerator.
        Assert.Equal(value._continueOnCapturedContext, enumerator._continueOnCapturedContext);
        Assert.NotNull(enumerator._enumerator);
        var items = new System.Collections.Generic.List<int>();
        while (IL2CPP.PointerToValueGeneric<bool>(enumerator.MoveNextAsync().Pointer, false, true)) items.Add(enumerator.Current);
        enumerator.DisposeAsync();
        // DisposeAsync set the game enumerator's _index to the item count, so the next step raises
        // it one past the end. With three items, 3 becomes 4 and 4 <= 3 fails, so MoveNextAsync
        // reports false.
        Assert.False(IL2CPP.PointerToValueGeneric<bool>(enumerator.MoveNextAsync().Pointer, false, true));
        return items.ToArray();
    }
}
