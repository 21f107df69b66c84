using Autofac;
using Pritatro.Common.RMServer;

namespace Pritatro.Common.CommonController
{
    // Dependency injection for the RM Server Accessor.
    public class ProxyServerAccessorModule : Module
    {
        /// <summary>
        /// Wraps DPServerAccessorModule so the server accessor can be included in a container
        /// separately from the proxy modules.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterModule<DPServerAccessorModule>();
        }
    }
}
