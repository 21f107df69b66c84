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

            // With no endpoint in the .config, the service listens on net.tcp on the loopback address
            // only, at the port of appSettings "<service type name>.Port".
            if (Description.Endpoints.Count == 0)
            {
                Type contract = typeof(IGuiWcfContract).IsAssignableFrom(serviceType) ? typeof(IGuiWcfContract) : typeof(IExecutorGUIOperation);
                string port = ConfigurationManager.AppSettings[serviceType.Name + ".Port"] ?? (contract == typeof(IGuiWcfContract) ? "8732" : "8733");
                AddServiceEndpoint(contract, new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:" + port + "/" + serviceType.Name);
            }
        }
    }
}
