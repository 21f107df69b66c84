using Autofac;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// The connection test and radio-group accessor that both hosts and the configuration window
    /// use.
    /// </summary>
    public class CommonServerAccessorModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ConfigServerAccessor>().As<IConfigServerAccessor>().SingleInstance();
        }
    }

    /// <summary>
    /// The device programmer's accessor: one instance serves both of its interfaces, so the
    /// connected server helper is the one every caller reaches.
    /// </summary>
    public class DPServerAccessorModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<DPServerAccessor>().As<IDPServerAccessor>().As<IExecutorJobService>().SingleInstance();
        }
    }

    /// <summary>
    /// The job processor's accessor, under both of its interfaces.
    /// </summary>
    public class JPServerAccessorModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<JPServerAccessor>().As<IJPServerAccessor>().As<IExecutorJobService>().SingleInstance();
        }
    }
}
