/*
 * Mirrors a native IL2CPP enum that names an argument by integer code: task is 0, source 1 and
 * state 2.
 */
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppSystem
{
    [global::Il2CppInterop.Common.Attributes.OriginalName("Sentry.System.Threading.Tasks.Extensions.dll", "System", "ExceptionArgument")]
    public enum ExceptionArgument : int
    {
        // Fields
        task = 0,
        source = 1,
        state = 2,
    }
}
