using System;

namespace Costs.Server.Core
{
    /// <summary>
    /// Tells whether the process runs under the Mono runtime (which defines the type Mono.Runtime).
    /// </summary>
    public static class MonoRuntimeHelper
    {
        public static bool IsMonoRuntime { get; } = Type.GetType("Mono.Runtime") != null;
    }
}
