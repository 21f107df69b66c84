/*
 * Creates AutofacServiceHost instances that all share the lifetime scope given at construction, so
 * every hosted service opens its per-request scopes from it.
 */
using Autofac;
using System;
using System.ServiceModel;

namespace Pritatro.Common.GuiWcfService
{
    public class AutofacServiceHostFactory
    {
        private readonly ILifetimeScope _containerScope;

        public AutofacServiceHostFactory(ILifetimeScope containerScope)
        {
            _containerScope = containerScope;
        }

        public ServiceHost CreateServiceHost(Type serviceType, params Uri[] baseAddresses)
        {
            return new AutofacServiceHost(_containerScope, serviceType, baseAddresses);
        }
    }
}
