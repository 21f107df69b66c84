// Stand-in for the outside sign-in library (Pritatro.Security.SamlTokenComponent.SamlTokenHelper and
// Pritatro.Security.SamlCommonUtility.UpgradePathInfo), written from its callers
// ChannelManagement.cs and RMServerUtility.cs. NO SECURITY: there is no sign-in here. The channel to
// the management server is plain net.tcp with SecurityMode.None; the auth method, server uuid, PAC
// and one-time password are accepted and not used. The server never asks for an upgrade.
// Under Mono a duplex channel matches each reply to the oldest waiting call, in an unlocked queue,
// so the channels made here carry one call at a time (SerialDuplexChannelFactory).
using System;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using Pritatro.Common.CustomException;
using Pritatro.Security.SamlCommonUtility;

namespace Pritatro.Security.SamlTokenComponent
{
    public static class SamlTokenHelper
    {
        /// <summary>
        /// A duplex channel factory for net.tcp://&lt;serverIP&gt;:&lt;port&gt;/&lt;path&gt;, not yet opened. The message
        /// quotas are raised to the maximum, since file blocks of 300 KB cross this channel. Like the
        /// sign-in step it replaces, it first reaches the server, and throws CommonException
        /// SERVER_UNREACHABLE when nothing answers on that port (the connection test shows it).
        /// </summary>
        public static DuplexChannelFactory<T> CreateClientChannelEx<T>(
            string serverUuid,
            string authMethod,
            InstanceContext instanceContext,
            string serverIP,
            ushort port,
            string path,
            string pac,
            object unused1,
            object unused2,
            bool isOtpUsedToGetServerCertificate,
            int unused3,
            int unused4,
            string oneTimePassword)
        {
            try
            {
                using (var probe = new TcpClient())
                {
                    if (!probe.ConnectAsync(serverIP, port).Wait(TimeSpan.FromSeconds(10)))
                    {
                        throw new TimeoutException();
                    }
                }
            }
            catch (Exception e)
            {
                throw new CommonException(CommonErrorCode.SERVER_UNREACHABLE, "No server at " + serverIP + ":" + port + ": " + (e.GetBaseException().Message));
            }

            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };
            var address = new EndpointAddress(new UriBuilder("net.tcp", serverIP, port, path).Uri);
            return new SerialDuplexChannelFactory<T>(instanceContext, binding, address);
        }

        /// <summary>
        /// No upgrade path: AutoUpdate is "0", so the caller reports that auto-update is not supported.
        /// </summary>
        public static UpgradePathInfo GetUpgradePathInfo(string productId, string authMethod, string serverIP, int port, string pac)
        {
            return new UpgradePathInfo { AutoUpdate = "0" };
        }
    }
}

namespace Pritatro.Security.SamlTokenComponent
{
    /// <summary>
    /// Its channels let one service call through at a time. Mono's duplex client hands each reply
    /// to the oldest waiting call through a queue it does not lock: two calls at once on one
    /// channel corrupt the queue or get each other's replies. A call that times out or breaks the
    /// channel aborts it, since its late reply would go to the next call; the caller then opens a
    /// new channel, as it does for any dead one.
    /// </summary>
    public class SerialDuplexChannelFactory<T> : DuplexChannelFactory<T>
    {
        public SerialDuplexChannelFactory(InstanceContext instanceContext, Binding binding, EndpointAddress address)
            : base(instanceContext, binding, address)
        {
        }

        public override T CreateChannel(InstanceContext callbackInstance, EndpointAddress address, Uri via)
        {
            return (T)new SerialProxy(base.CreateChannel(callbackInstance, address, via)).GetTransparentProxy();
        }

        private class SerialProxy : RealProxy, IRemotingTypeInfo
        {
            private readonly object channel;
            private readonly object gate = new object();

            public SerialProxy(object channel) : base(typeof(T))
            {
                this.channel = channel;
            }

            public string TypeName
            {
                get { return typeof(T).FullName; }
                set { }
            }

            /// <summary>
            /// Casts to the channel's other interfaces (ICommunicationObject, ...) work as on the
            /// channel itself.
            /// </summary>
            public bool CanCastTo(Type fromType, object o)
            {
                return fromType.IsInstanceOfType(channel);
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                object[] args = call.Args;
                try
                {
                    object result;
                    if (method.DeclaringType == typeof(T))
                    {
                        TargetInvocationException broken = null;
                        lock (gate)
                        {
                            try
                            {
                                result = method.Invoke(channel, args);
                            }
                            catch (TargetInvocationException e) when (e.InnerException is TimeoutException || (e.InnerException is CommunicationException && !(e.InnerException is FaultException)))
                            {
                                broken = e;
                                result = null;
                            }
                        }
                        // Aborted outside the gate: Abort raises the channel's Closed and Faulted
                        // handlers at once, and those may wait for a thread that waits for the gate.
                        if (broken != null)
                        {
                            ((ICommunicationObject)channel).Abort();
                            throw broken;
                        }
                    }
                    else
                    {
                        result = method.Invoke(channel, args);
                    }
                    return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException e)
                {
                    return new ReturnMessage(e.InnerException, call);
                }
            }
        }
    }
}

namespace Pritatro.Security.SamlCommonUtility
{
    public class UpgradePathInfo
    {
        /// <summary>"1" when the server offers an upgrade.</summary>
        public string AutoUpdate { get; set; }
    }
}
