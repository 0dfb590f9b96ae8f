/*
 * Mirrors a native enum giving a value-task source's state: Pending is 0, then Succeeded, Faulted
 * and Canceled take 1 to 3.
 */
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppSystem.Threading.Tasks.Sources
{
    [global::Il2CppInterop.Common.Attributes.OriginalName("Sentry.System.Threading.Tasks.Extensions.dll", "System.Threading.Tasks.Sources", "ValueTaskSourceStatus")]
    public enum ValueTaskSourceStatus : int
    {
        // Fields
        Pending = 0,
        Succeeded = 1,
        Faulted = 2,
        Canceled = 3,
    }
}
