/*
 * Opens a child Autofac lifetime scope for each incoming WCF request, stores it in the operation's
 * incoming message properties under ContainerKey for AutofacInstanceProvider to resolve from, and
 * disposes it before the reply is sent.
 */
using Autofac;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Pritatro.Common.GuiWcfService
{
    public class AutofacDispatchMessageInspector : IDispatchMessageInspector
    {
        public const string ContainerKey = "container";
        private readonly ILifetimeScope root;

        public AutofacDispatchMessageInspector(ILifetimeScope root)
        {
            this.root = root;
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            ILifetimeScope requestContainer = root.BeginLifetimeScope();
            OperationContext.Current.IncomingMessageProperties[ContainerKey] = requestContainer;
            // WCF passes this return value back as correlationState to BeforeSendReply, which is
            // how the same scope gets disposed there.
            return requestContainer;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            var requestContainer = (ILifetimeScope)correlationState;
            requestContainer.Dispose();
        }
    }
}
