/*
 * Binds two managed proxies to the native value types ConfiguredValueTaskAwaitable and
 * ConfiguredValueTaskAwaitable`1 of Sentry.System.Threading.Tasks.Extensions.dll. Each static
 * constructor finds the native class, stores its pointer in Il2CppClassPointerStore for the proxy
 * type, and only then initializes that class. Neither constructor allocates anything: each one
 * wraps a pointer to a boxed native value that already exists.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppSystem.Runtime.CompilerServices
{
    public sealed class ConfiguredValueTaskAwaitable : Il2CppSystem.ValueType
    {
        // Static Constructor
        static ConfiguredValueTaskAwaitable()
        {
            // The lookup goes by assembly, namespace and name together, and its result must be
            // stored before the next line, because class init reads it back from the store.
            Il2CppClassPointerStore<ConfiguredValueTaskAwaitable>.NativeClassPtr = IL2CPP.GetIl2CppClass("Sentry.System.Threading.Tasks.Extensions.dll", "System.Runtime.CompilerServices", "ConfiguredValueTaskAwaitable");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ConfiguredValueTaskAwaitable>.NativeClassPtr);
        }
        public ConfiguredValueTaskAwaitable(IntPtr pointer) : base(pointer)
        {
        }
    }
    public sealed class ConfiguredValueTaskAwaitable<TResult> : Il2CppSystem.ValueType
    {
        // Static Constructor
        static ConfiguredValueTaskAwaitable()
        {
            // The open generic struct is closed over TResult's native class, once for each TResult.
            Il2CppClassPointerStore<ConfiguredValueTaskAwaitable<TResult>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("Sentry.System.Threading.Tasks.Extensions.dll", "System.Runtime.CompilerServices", "ConfiguredValueTaskAwaitable`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[]{Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TResult>.NativeClassPtr))})).TypeHandle.value);
            // Init takes the closed class's pointer stored just above, so it runs once for each
            // TResult and never on the open definition.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ConfiguredValueTaskAwaitable<TResult>>.NativeClassPtr);
        }
        /// <summary>
        /// Wraps an existing boxed value; nothing is allocated here.
        /// </summary>
        public ConfiguredValueTaskAwaitable(IntPtr pointer) : base(pointer)
        {
        }
    }
}
