/*
 * Autofac module that only pulls in CommonServerAccessorModule and adds no registrations of its
 * own.
 */
using Autofac;
using Pritatro.Common.RMServer;

namespace Pritatro.Common.CommonController
{
    public class CommonExecutorServerAccessorModule : Autofac.Module
    {

        protected override void Load (Autofac.ContainerBuilder builder)
        {
            builder.RegisterModule<CommonServerAccessorModule>();
        }
    }
}
