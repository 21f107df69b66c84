using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace StandIns.ManagementServer
{
    /// <summary>
    /// Mono's message formatter fills its serializer cache without a lock, so two first calls of
    /// one operation at the same time (two channels opening their sessions together) break it for
    /// good. Every message of the service is therefore read and written one at a time (a reply is
    /// written out at once, since Mono would otherwise serialize it later, outside the lock).
    /// </summary>
    public class SerialFormatterBehavior : IEndpointBehavior
    {
        private static readonly object Sync = new object();

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            foreach (var operation in endpointDispatcher.DispatchRuntime.Operations)
            {
                if (operation.Formatter == null)
                {
                    Log.Console("no formatter to wrap for " + operation.Name);
                    continue;
                }
                operation.Formatter = new SerialFormatter(operation.Formatter);
            }
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        private class SerialFormatter : IDispatchMessageFormatter
        {
            private readonly IDispatchMessageFormatter inner;

            public SerialFormatter(IDispatchMessageFormatter inner)
            {
                this.inner = inner;
            }

            public void DeserializeRequest(Message message, object[] parameters)
            {
                lock (Sync)
                {
                    inner.DeserializeRequest(message, parameters);
                }
            }

            public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
            {
                lock (Sync)
                {
                    var reply = inner.SerializeReply(messageVersion, parameters, result);
                    return reply.CreateBufferedCopy(int.MaxValue).CreateMessage();
                }
            }
        }
    }
}
