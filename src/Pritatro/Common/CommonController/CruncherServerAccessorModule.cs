/*
 * Autofac module that only pulls in JPServerAccessorModule and adds no registrations of its own.
 */
using Autofac;
using Pritatro.Common.RMServer;

namespace Pritatro.Common.CommonController
{
    public class CruncherServerAccessorModule : Autofac.Module
    {

        protected override void Load (Autofac.ContainerBuilder builder)
        {
            builder.RegisterModule<JPServerAccessorModule>();
        }
    }
}
