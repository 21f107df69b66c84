using Autofac;
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using Pritatro.Common.GuiWcfContract;

namespace Pritatro.Common.GuiWcfService
{
    public class AutofacServiceHost : ServiceHost
    {
        public AutofacServiceHost(ILifetimeScope container, Type serviceType, params Uri[] baseAddresses)
            : base(serviceType, baseAddresses)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Adding the behavior before the host opens lets it replace every endpoint's instance
            // provider with container resolution.
            Description.Behaviors.Add(new AutofacServiceBehavior(container));

            if (Description.Endpoints.Count == 0)
            {
                Type contract = typeof(IGuiWcfContract).IsAssignableFrom(serviceType) ? typeof(IGuiWcfContract) : typeof(IExecutorGUIOperation);
                AddServiceEndpoint(contract, new NetTcpBinding(SecurityMode.None), DefaultAddress(serviceType));
            }
        }

        /// <summary>
        /// The address of a GUI service whose .config gives it no endpoint: net.tcp on the loopback
        /// address only, at the port of appSettings "&lt;service type name&gt;.Port", by default
        /// 8732 for the device programmer's and 8733 for the job processor's.
        /// </summary>
        public static string DefaultAddress(Type serviceType)
        {
            string port = ConfigurationManager.AppSettings[serviceType.Name + ".Port"] ?? (typeof(IGuiWcfContract).IsAssignableFrom(serviceType) ? "8732" : "8733");
            return "net.tcp://127.0.0.1:" + port + "/" + serviceType.Name;
        }
    }
}
