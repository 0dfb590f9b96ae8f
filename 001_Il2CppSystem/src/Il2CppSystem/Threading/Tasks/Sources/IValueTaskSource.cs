/*
 * Managed proxies for a native IL2CPP interface type, in a non-generic and a generic form. Each
 * static constructor first resolves the native class pointer from an assembly, namespace and type
 * name and stores it in Il2CppClassPointerStore, then looks up three method-info pointers by
 * metadata token on that class. The token lookups read the stored class pointer, so it must be set
 * first. Instances only wrap an existing native object pointer.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using String = Il2CppSystem.String;

namespace Il2CppSystem.Threading.Tasks.Sources
{
    public class IValueTaskSource : Il2CppObjectBase
    {
        // Field Ptr Declarations
        private static readonly IntPtr NativeMethodInfoPtr_GetStatus_Public_Abstract_Virtual_New_ValueTaskSourceStatus_Int16_0;
        private static readonly IntPtr NativeMethodInfoPtr_OnCompleted_Public_Abstract_Virtual_New_Void_Action_1_Object_Object_Int16_ValueTaskSourceOnCompletedFlags_0;
        private static readonly IntPtr NativeMethodInfoPtr_GetResult_Public_Abstract_Virtual_New_Void_Int16_0;
        
        // Static Constructor
        static IValueTaskSource()
        {
            // This assignment has to come first, because every lookup below reads this stored
            // pointer.
            Il2CppClassPointerStore<IValueTaskSource>.NativeClassPtr = IL2CPP.GetIl2CppClass("Sentry.System.Threading.Tasks.Extensions.dll", "System.Threading.Tasks.Sources", "IValueTaskSource");
            NativeMethodInfoPtr_GetStatus_Public_Abstract_Virtual_New_ValueTaskSourceStatus_Int16_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IValueTaskSource>.NativeClassPtr, 100663354);
            NativeMethodInfoPtr_OnCompleted_Public_Abstract_Virtual_New_Void_Action_1_Object_Object_Int16_ValueTaskSourceOnCompletedFlags_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IValueTaskSource>.NativeClassPtr, 100663355);
            NativeMethodInfoPtr_GetResult_Public_Abstract_Virtual_New_Void_Int16_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IValueTaskSource>.NativeClassPtr, 100663356);
        }
        /// <summary>
        /// The raw pointer goes straight to the base wrapper and is not checked here.
        /// </summary>
        public IValueTaskSource(IntPtr pointer) : base(pointer)
        {
        }
    }
    /// <summary>
    /// Static fields of a generic class exist once per constructed type, so each TResult gets its
    /// own class pointer and method pointers.
    /// </summary>
    public class IValueTaskSource<TResult> : Il2CppObjectBase
    {
        // Field Ptr Declarations
        private static readonly IntPtr NativeMethodInfoPtr_GetStatus_Public_Abstract_Virtual_New_ValueTaskSourceStatus_Int16_0;
        private static readonly IntPtr NativeMethodInfoPtr_OnCompleted_Public_Abstract_Virtual_New_Void_Action_1_Object_Object_Int16_ValueTaskSourceOnCompletedFlags_0;
        private static readonly IntPtr NativeMethodInfoPtr_GetResult_Public_Abstract_Virtual_New_TResult_Int16_0;
        
        // Static Constructor
        static IValueTaskSource()
        {
            // Takes the open definition named with the `1 suffix, turns its native type into a
            // managed Type, and closes it over TResult using the native class pointer already
            // stored for TResult. The closed type's handle is then converted back into a native
            // class pointer, so IValueTaskSource<Int32> resolves to a different class than
            // IValueTaskSource<String>.
            Il2CppClassPointerStore<IValueTaskSource<TResult>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("Sentry.System.Threading.Tasks.Extensions.dll", "System.Threading.Tasks.Sources", "IValueTaskSource`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[]{Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TResult>.NativeClassPtr))})).TypeHandle.value);
            // These tokens are resolved against the closed generic class, not the open definition.
            NativeMethodInfoPtr_GetStatus_Public_Abstract_Virtual_New_ValueTaskSourceStatus_Int16_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IValueTaskSource<TResult>>.NativeClassPtr, 100663357);
            NativeMethodInfoPtr_OnCompleted_Public_Abstract_Virtual_New_Void_Action_1_Object_Object_Int16_ValueTaskSourceOnCompletedFlags_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IValueTaskSource<TResult>>.NativeClassPtr, 100663358);
            NativeMethodInfoPtr_GetResult_Public_Abstract_Virtual_New_TResult_Int16_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IValueTaskSource<TResult>>.NativeClassPtr, 100663359);
        }
        /// <summary>
        /// Same pointer-wrapping constructor as the non-generic form.
        /// </summary>
        public IValueTaskSource(IntPtr pointer) : base(pointer)
        {
        }
    }
}
