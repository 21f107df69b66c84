/*
 * Registers the proxy's core services with Autofac: device creation, the proxy manager, offline
 * job handling, work items, package storage, the job, device, processor and service factories, and
 * the GUI WCF hosting pieces. Every registration is a singleton. Where one registration lists
 * several services, as with ProxyManager under both IAppManager and itself, all of those services
 * resolve to the same shared instance rather than separate copies.
 */
using Autofac;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.ProxyCore;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.Common.RMServer;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Common.ProxyCore.Device;
using Pritatro.Common.ProxyCore.FWDL;
using Pritatro.Common.GuiWcfService;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.DPCommon.CommonUtility;

namespace Pritatro.Common.CommonController
{
    /// <summary>
    /// Module to setup all the Dependency Injection for the Proxy and the related assemblies
    /// </summary>
    public class ProxyCoreModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {

            #region Proxy Module

            builder.RegisterType<DeviceFactory>().AsSelf().SingleInstance();
            // Because both services come from this one registration, code that depends on
            // IAppManager and code that depends on ProxyManager share the same manager.
            builder
                .RegisterType<ProxyManager>()
                .As<IAppManager>()
                .AsSelf()
                .SingleInstance();

            builder.RegisterType<OfflineJobsManager>().AsSelf().SingleInstance();
            builder.RegisterType<OfflineJobFileRepository>().As<IOfflineJobFileRepository>().SingleInstance();
            builder.RegisterType<OfflineJobFileHelper>().As<IOfflineJobFileHelper>().SingleInstance();

            builder
                .RegisterType<DPWorkItemManager>()
                .AsSelf()
                .As<IWorkItemManager>()
                .SingleInstance();

            builder
                .RegisterType<DownloadItems>()
                .AsSelf()
                .SingleInstance();

            builder.RegisterType<PackagesDepository>().AsSelf().SingleInstance();

            // DPJobService has no AsSelf, so it can only be resolved through IDPJobService or
            // IJobService. Asking the container for the concrete class would fail, while both
            // interfaces return the same instance.
            builder
                .RegisterType<DPJobService>()
                .As<IDPJobService>()
                .As<IJobService>()
                .SingleInstance();
            builder
                .RegisterType<DPDeviceService>()
                .AsSelf()
                .As<IDeviceService>()
                .SingleInstance();
            builder
                .RegisterType<DPWorkItemFactory>()
                .AsSelf()
                .As<IDPWorkItemFactory>()
                .SingleInstance();
            builder
                .RegisterType<DPProcessorService>()
                .AsSelf()
                .As<IProcessorService>()
                .SingleInstance();
            builder
                .RegisterType<DPServiceFactory>()
                .AsSelf()
                .As<IServiceFactory>()
                .SingleInstance();

            builder.RegisterType<JobExecutorService>().AsSelf().SingleInstance();

            #region GUI WCF Service
            // The WCF host factory and GuiWcf are singletons, so hosts built by the factory can be
            // handed the same GuiWcf object.
            builder.RegisterType<AutofacServiceHostFactory>().AsSelf().SingleInstance();
            builder.RegisterType<GuiWcf>().AsSelf().SingleInstance();
            #endregion

            #endregion Proxy Module
        }
    }
}
