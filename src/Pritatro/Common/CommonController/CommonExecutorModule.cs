/*
 * Autofac module that registers channel management, the GUI client manager, the GUI manager and
 * the Autofac service host factory, each as its own concrete type with one shared instance per
 * container.
 */
using Autofac;
using Pritatro.Common.RMServer;
using Pritatro.Common.UIController;
using Pritatro.Common.GuiWcfService;

namespace Pritatro.Common.CommonController
{
    public class CommonExecutorModule : Autofac.Module
    {

        protected override void Load (Autofac.ContainerBuilder builder)
        {
            builder.RegisterType<ChannelManagement>().AsSelf().SingleInstance();
            builder.RegisterType<GUIClientManager>().AsSelf().SingleInstance();
            builder.RegisterType<GUIManager>().AsSelf().SingleInstance();
            builder.RegisterType<AutofacServiceHostFactory>().AsSelf().SingleInstance();
        }
    }
}
