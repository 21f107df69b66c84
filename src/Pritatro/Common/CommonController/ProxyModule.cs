/*
 * Builds the proxy's container setup by combining the core proxy services with the radio
 * communication module, passing this module's device family and discovery mode down to it. The
 * Astro executor and firmware-download modules are added only when the Astro family flag is set.
 */
using Autofac;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.ProxyCore;
using Pritatro.Common.ProxyCore.FWDL;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.Common.RMServer;

namespace Pritatro.Common.CommonController
{
    /// <summary>
    /// Module to setup all the Dependency Injection for the Proxy and the related assemblies
    /// </summary>
    public class ProxyModule : Module
    {
        /// <summary>
        /// Load reads this property, so it must be set before the module is registered with a
        /// builder.
        /// </summary>
        public ProductFamily DeviceFamilySet { get; set; }
        public WorkMode DiscoveryWorkMode { get; set; }
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterModule<ProxyCoreModule>();
            builder.RegisterModule(new RadioCommunicationModule
            {
                DeviceFamilySet = DeviceFamilySet,
                DiscoveryWorkMode = DiscoveryWorkMode
            });

            // For backward compartibility
            if (DeviceFamilySet.HasFlag(ProductFamily.RM_ASTRO))
            {
                // HasFlag tests only the RM_ASTRO bit, so a set that combines RM_ASTRO with other
                // families still loads both Astro modules.
                builder.RegisterModule<AstroJobExecutorFactoriesModule>();
                builder.RegisterModule<AstroFirmwareDownloadModule>();
            }
        }
    }
}
