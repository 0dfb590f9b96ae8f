/*
 * Binds a managed wrapper to a native helper class in the named assembly. On first use, the static
 * constructor resolves the class, initializes it, and looks up five static method handles by
 * metadata token, storing each in its own field. The wrapper itself adds no callable members
 * beyond a pointer constructor.
 */
using Il2CppInterop.Runtime;

namespace Il2CppSystem;

public abstract class ThrowHelper : Il2CppSystem.Object
{
    /// <summary>
    /// Each handle field holds an opaque native method pointer and stays zero until the static
    /// constructor assigns it.
    /// </summary>
    private static readonly System.IntPtr NativeMethodInfoPtr_ThrowArgumentNullException_Internal_Static_Void_ExceptionArgument_0;

    private static readonly System.IntPtr NativeMethodInfoPtr_ThrowArgumentOutOfRangeException_Internal_Static_Void_ExceptionArgument_0;

    private static readonly System.IntPtr NativeMethodInfoPtr_GetArgumentNullException_Private_Static_ArgumentNullException_ExceptionArgument_0;

    private static readonly System.IntPtr NativeMethodInfoPtr_GetArgumentOutOfRangeException_Private_Static_ArgumentOutOfRangeException_ExceptionArgument_0;

    private static readonly System.IntPtr NativeMethodInfoPtr_GetArgumentName_Private_Static_String_ExceptionArgument_0;

    /// <summary>
    /// Adopts an existing native object; because the class is abstract, this constructor is reached
    /// only through a derived class.
    /// </summary>
    public ThrowHelper(System.IntPtr pointer)
        : base(pointer)
    {
    }

    static ThrowHelper()
    {
        Il2CppClassPointerStore<ThrowHelper>.NativeClassPtr = IL2CPP.GetIl2CppClass("Sentry.System.Threading.Tasks.Extensions.dll", "System", "ThrowHelper");
        // Native class initialization must finish before any method lookup below.
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ThrowHelper>.NativeClassPtr);
        // Each lookup takes its own fixed token, so the five lookups do not depend on one another.
        NativeMethodInfoPtr_ThrowArgumentNullException_Internal_Static_Void_ExceptionArgument_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ThrowHelper>.NativeClassPtr, 100663299);
        NativeMethodInfoPtr_ThrowArgumentOutOfRangeException_Internal_Static_Void_ExceptionArgument_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ThrowHelper>.NativeClassPtr, 100663300);
        NativeMethodInfoPtr_GetArgumentNullException_Private_Static_ArgumentNullException_ExceptionArgument_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ThrowHelper>.NativeClassPtr, 100663301);
        NativeMethodInfoPtr_GetArgumentOutOfRangeException_Private_Static_ArgumentOutOfRangeException_ExceptionArgument_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ThrowHelper>.NativeClassPtr, 100663302);
        NativeMethodInfoPtr_GetArgumentName_Private_Static_String_ExceptionArgument_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ThrowHelper>.NativeClassPtr, 100663303);
    }
}
