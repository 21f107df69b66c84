/*
 * Registers the Astro firmware-download components with Autofac, each under its own concrete type
 * and as a single shared instance, so every consumer that resolves one of these types receives the
 * same object for the container's lifetime.
 */
using Autofac;
using Pritatro.Common.ProxyCore.FWDL;

namespace Pritatro.Common.CommonController
{
    /// <summary>
    /// Module to setup all the Dependency Injection for the Proxy and the related assemblies
    /// </summary>
    public class AstroFirmwareDownloadModule : Module
    {
        /// <summary>
        /// No two registrations here expose the same service type, so their order does not change
        /// what gets resolved.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {

            builder
                .RegisterType<GdsJobListManager>()
                .AsSelf()
                .SingleInstance();

            builder
                .RegisterType<AstroFWDLPnRadioListManager>()
                .AsSelf()
                .SingleInstance();

            builder
                .RegisterType<ASTRO_FWDL_XCMPManager>()
                .AsSelf()
                .SingleInstance();

            builder
                .RegisterType<ASTRO_GDS_Monitor>()
                .AsSelf()
                .SingleInstance();

            builder
                .RegisterType<ASTRO_FWDL_Listener>()
                .AsSelf()
                .SingleInstance();

            builder
                .RegisterType<ASTRO_FWDL_Manager>()
                .AsSelf()
                .SingleInstance();

            builder
                .RegisterType<AstroFirmwareDownloadManagerFactory>()
                .AsSelf()
                .SingleInstance();
        }
    }
}
