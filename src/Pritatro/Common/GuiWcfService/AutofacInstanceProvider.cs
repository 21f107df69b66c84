/*
 * Supplies WCF service instances by resolving the configured service type from the per-request
 * lifetime scope that AutofacDispatchMessageInspector placed in the message properties;
 * ReleaseInstance does nothing, so the instance's lifetime is left to that scope.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Autofac;

namespace Pritatro.Common.GuiWcfService
{
    public class AutofacInstanceProvider : IInstanceProvider
    {
        private readonly Type serviceType;

        public AutofacInstanceProvider(Type serviceType)
        {
            this.serviceType = serviceType;
        }

        public object GetInstance(InstanceContext instanceContext, Message message)
        {
            return this.GetInstance(instanceContext);
        }

        public object GetInstance(InstanceContext instanceContext)
        {
            // Depends on the inspector's AfterReceiveRequest having stored the scope under
            // ContainerKey for the current operation before the instance is requested.
            var injector =
                (ILifetimeScope)
                OperationContext.Current.IncomingMessageProperties[AutofacDispatchMessageInspector.ContainerKey];

            return injector.Resolve(serviceType);
        }

        public void ReleaseInstance(InstanceContext instanceContext, object instance)
        {
        }
    }
}
