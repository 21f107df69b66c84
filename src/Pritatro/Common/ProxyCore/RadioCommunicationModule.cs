/*
 * Autofac module that registers radio communication modules for the chosen product families and
 * discovery mode. Load always registers the virtual and communication-service modules and adds
 * AstroCommunicationModule when the ASTRO flag is set. In AP mode with ASTRO, it registers the
 * DNSSDDetector singleton as IDeviceDetector. Both properties are read in Load, so they must be
 * set before the container is built.
 */
using Autofac;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.DeviceDiscovery;
using Pritatro.Common.Communication.Service;

namespace Pritatro.Common.ProxyCore
{
    public class RadioCommunicationModule : Module
    {
        public ProductFamily DeviceFamilySet { get; set; }
        public WorkMode DiscoveryWorkMode { get; set; }

        protected override void Load(ContainerBuilder builder)
        {
            if (DeviceFamilySet.HasFlag(ProductFamily.ASTRO))
            {
                builder.RegisterModule<AstroCommunicationModule>();
            }

            if (DiscoveryWorkMode == WorkMode.AP && DeviceFamilySet.HasFlag(ProductFamily.ASTRO))
            {
                // The singleton is fetched at Load time, and that same object is returned for
                // every IDeviceDetector resolution.
                builder.RegisterInstance(SingletonBase<DNSSDDetector>.Instance())
                    .As<IDeviceDetector>()
                    .SingleInstance();
            }

            builder.RegisterModule<VirtualCommunicationModule>();
            builder.RegisterModule<CommunicationServiceModule>();
        }
    }
}
