/*
 * Bit flags mirroring a native enum of options for value-task completion callbacks. Values combine
 * with bitwise OR, so 1 | 2 gives 3 with both options set.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppSystem.Threading.Tasks.Sources
{
    [global::Il2CppInterop.Common.Attributes.OriginalName("Sentry.System.Threading.Tasks.Extensions.dll", "System.Threading.Tasks.Sources", "ValueTaskSourceOnCompletedFlags")]
    [Flags]
    public enum ValueTaskSourceOnCompletedFlags : int
    {
        // Fields
        None = 0,
        UseSchedulingContext = 1,
        FlowExecutionContext = 2,
    }
}
