/*
 * Wires Autofac into every endpoint of a service host: when WCF applies dispatch behaviors, each
 * endpoint of each ChannelDispatcher gets an AutofacInstanceProvider for the service type and an
 * AutofacDispatchMessageInspector holding the root scope. Together they make each request resolve
 * the service from its own child scope, which is disposed when the reply is sent.
 */
using Autofac;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Pritatro.Common.GuiWcfService
{
    public class AutofacServiceBehavior : IServiceBehavior
    {
        private readonly ILifetimeScope _container;

        public AutofacServiceBehavior(ILifetimeScope container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            _container = container;
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (var cdb in serviceHostBase.ChannelDispatchers)
            {
                // Only ChannelDispatcher instances expose endpoints with a DispatchRuntime; any
                // other kind of ChannelDispatcherBase is skipped.
                var cd = cdb as ChannelDispatcher;
                if (cd != null)
                {
                    foreach (var ed in cd.Endpoints)
                    {
                        ed.DispatchRuntime.InstanceProvider = new AutofacInstanceProvider(serviceDescription.ServiceType);
                        // Each endpoint gets its own inspector, but all of them share the one root
                        // scope given to the constructor.
                        ed.DispatchRuntime.MessageInspectors.Add(new AutofacDispatchMessageInspector(_container));
                    }
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
