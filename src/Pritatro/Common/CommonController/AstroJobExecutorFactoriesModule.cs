/*
 * Registers three Astro job-executor factories (wired, wireless and WiFi) under the same
 * IJobExecutorFactory service, each as a singleton. Resolving a single IJobExecutorFactory yields
 * the last one registered, the WiFi factory, while resolving IEnumerable<IJobExecutorFactory>
 * yields all three in registration order.
 */
using Autofac;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.ProxyCore.Processor;

namespace Pritatro.Common.CommonController
{
    /// <summary>
    /// Module to setup all the Dependency Injection for the Proxy and the related assemblies
    /// </summary>
    public class AstroJobExecutorFactoriesModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder
                .RegisterType<AstroWiredJobExecutorFactory>()
                .As<IJobExecutorFactory>()
                .SingleInstance();

            builder
                .RegisterType<AstroWirelessJobExecutorFactory>()
                .As<IJobExecutorFactory>()
                .SingleInstance();

            builder
                .RegisterType<AstroWiFiJobExecutorFactory>()
                .As<IJobExecutorFactory>()
                .SingleInstance();
        }
    }
}
