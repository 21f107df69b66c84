// Stand-in for the radio communication library's Autofac modules and its DNS-SD detector, as
// RadioCommunicationModule registers them.
using Autofac;

namespace Pritatro.Common.Communication.Service
{
    /// <summary>
    /// Registers the library's entry object, one per container.
    /// </summary>
    public class CommunicationServiceModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<DeviceServiceManager>().AsSelf().SingleInstance();
        }
    }

    /// <summary>
    /// The simulated radios need no registration of their own (they live in the radio folder).
    /// </summary>
    public class VirtualCommunicationModule : Module
    {
    }

    /// <summary>
    /// ASTRO radios are served by the same simulated radios; nothing more to register.
    /// </summary>
    public class AstroCommunicationModule : Module
    {
    }
}

namespace Pritatro.Common.Communication.DeviceDiscovery
{
    public interface IDeviceDetector
    {
    }

    /// <summary>
    /// Finds radios announced over DNS-SD; the simulated radios are found in the radio folder instead.
    /// </summary>
    public class DNSSDDetector : IDeviceDetector
    {
    }
}
