/*
 * Autofac module that registers the cruncher implementations of the app manager, work item factory
 * and manager, business logic, service factory, job service, processor service and GUI operation,
 * all as single instances. CruncherManager is registered as itself and as IAppManager.
 */
using Autofac;
using Pritatro.Common.CruncherCore;
using Pritatro.Common.CruncherCore.Service;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.RMServer;
using Pritatro.Common.GuiWcfService;

namespace Pritatro.Common.CommonController
{
    public class CruncherModule : Autofac.Module
    {
        protected override void Load(Autofac.ContainerBuilder builder)
        {
            //*Services Part
            builder.RegisterType<CruncherManager>().AsSelf().As<IAppManager>().SingleInstance();

            builder.RegisterType<JPWorkItemFactory>().As<IWorkItemFactory>().SingleInstance();

            // With SingleInstance, resolving either interface returns the same shared object. The
            // same holds for the service factory and processor service below.
            builder.RegisterType<JPWorkItemManager>().As<IJPWorkItemManager>().As<IWorkItemManager>().SingleInstance();
            builder.RegisterType<DownloadItems>().AsSelf().SingleInstance();
            builder.RegisterType<PackagesDepository>().AsSelf().SingleInstance();
            
            builder.RegisterType<JPBLService>().As<IBusinessLogicService>().SingleInstance();

            builder.RegisterType<JPServiceFactory>().As<IJPServiceFactory>().As<IServiceFactory>().SingleInstance();
            builder.RegisterType<JPJobService>().As<IJobService>().SingleInstance();
            builder.RegisterType<JPProcessorService>().As<IJPProcessorService>().As<IProcessorService>()
                .SingleInstance();

            builder.RegisterType<JPGUIOperation>().AsSelf().SingleInstance();
            
        }
    }
}
