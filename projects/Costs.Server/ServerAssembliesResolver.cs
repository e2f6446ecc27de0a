using System.Collections.Generic;
using System.Reflection;
using System.Web.Http.Dispatcher;

namespace Costs.Server
{
    /// <summary>
    /// Controllers are looked for in the server's own assembly, where all of them live. Web API's default resolver
    /// scans every assembly loaded in the process, and under Mono a scan of ZstdSharp's types (loaded with the backup
    /// archives' reader) overflows the stack.
    /// </summary>
    public class ServerAssembliesResolver : IAssembliesResolver
    {
        public ICollection<Assembly> GetAssemblies() => new[] { typeof(ServerAssembliesResolver).Assembly };
    }
}
