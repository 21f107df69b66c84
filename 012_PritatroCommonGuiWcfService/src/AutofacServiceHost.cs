using Autofac;
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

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
        }
    }
}
