using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Pritatro.Common.CommonLog;
using Pritatro.Common.GuiWcfContract;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.ConfigurationGUI.Services
{
    /// <summary>
    /// The window's client of the local GUI service: IGuiWcfContract for the device programmer,
    /// IExecutorGUIOperation for the job processor. One instance per contract; the channel is
    /// opened on first use and opened again after a fault. Dispose closes it and drops the
    /// instance, so the next Instance starts afresh. The window opens no session, so it is not
    /// counted as a monitor client and gets no callbacks.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class GuiWcfAccessor<T> : IGuiWcfAccessor, IGuiItemChangedCallbackContract, IDisposable
        where T : class, IExecutorGUIOperation
    {
        private static readonly object SyncRoot = new object();
        private static GuiWcfAccessor<T> _instance;

        private readonly Guid _clientId = Guid.NewGuid();
        private DuplexChannelFactory<T> _factory;
        private T _channel;

        public static GuiWcfAccessor<T> Instance
        {
            get
            {
                lock (SyncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new GuiWcfAccessor<T>();
                    }
                    return _instance;
                }
            }
        }

        public bool IsConnected
        {
            get
            {
                try
                {
                    // Ping answers false for a client without a session; any answer means the
                    // service is there.
                    Call(c => c.Ping(_clientId));
                    return true;
                }
                catch (CommunicationException ex)
                {
                    Log("The local GUI service does not answer: " + ex.Message, LogLevel.Warning);
                    CloseChannel();
                    return false;
                }
            }
        }

        public PingResultEnum PingRmServer(string ip, string port, string otp, bool serviceMode, string authMethod, string cpsPath)
        {
            return ToWindowResult(Call(c => c.PingRMServer(ip, port, otp, serviceMode, authMethod, cpsPath)));
        }

        /// <summary>
        /// The service answers with the server accessor's codes; the window tells apart only
        /// success, failure, authentication failure and the version and certificate errors.
        /// </summary>
        private static PingResultEnum ToWindowResult(int result)
        {
            switch ((PingResultEnum)result)
            {
                case PingResultEnum.UNREACHABLE:
                case PingResultEnum.ERROR_CONNECT_TO_SERVER_OR_REQUEST_TIMEOUT:
                    return PingResultEnum.Failed;
                case PingResultEnum.OTP_EXPIRED:
                case PingResultEnum.OTP_ALREADY_USED:
                    return PingResultEnum.AuthenticationFail;
                default:
                    return (PingResultEnum)result;
            }
        }

        public void ConfirmationSettingChanged(bool needConfirm, Guid clientId)
        {
            Call(c =>
            {
                AsGuiWcfContract(c).ConfirmationSettingChanged(needConfirm, clientId);
                return 0;
            });
        }

        public bool AtLeastOneJobIsRunning()
        {
            return Call(c => AsGuiWcfContract(c).AtLeastOneJobIsRunning());
        }

        public void Dispose()
        {
            lock (SyncRoot)
            {
                CloseChannel();
                if (_instance == this)
                {
                    _instance = null;
                }
            }
        }

        public void GuiItemChangedCallbackMethod(GuiItemChangedEventArgs guiItemChangedEvent)
        {
            Log("GUI service callback " + guiItemChangedEvent?.CallbackType, LogLevel.Debug);
        }

        public void OfflineItemsChangedCallbackMethod()
        {
            Log("GUI service callback: offline jobs changed", LogLevel.Debug);
        }

        private T Channel
        {
            get
            {
                lock (SyncRoot)
                {
                    if (_channel == null || ((ICommunicationObject)_channel).State != CommunicationState.Opened)
                    {
                        CloseChannel();
                        _factory = CreateFactory(new InstanceContext(this));
                        _channel = _factory.CreateChannel();
                        ((ICommunicationObject)_channel).Open();
                    }
                    return _channel;
                }
            }
        }

        /// <summary>
        /// A failed call drops the channel, so the next call connects again. Every failure to
        /// reach the service comes out as a CommunicationException, the one the window handles.
        /// </summary>
        private TResult Call<TResult>(Func<T, TResult> operation)
        {
            try
            {
                return operation(Channel);
            }
            catch (CommunicationException)
            {
                CloseChannel();
                throw;
            }
            catch (TimeoutException ex)
            {
                CloseChannel();
                throw new CommunicationException(ex.Message, ex);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Mono connects while creating the channel and reports a refused connection as is.
                CloseChannel();
                throw new EndpointNotFoundException(ex.Message, ex);
            }
        }

        private static IGuiWcfContract AsGuiWcfContract(T channel)
        {
            var contract = channel as IGuiWcfContract;
            if (contract == null)
            {
                throw new NotSupportedException(typeof(T).Name + " has no such operation; it is served by the device programmer only.");
            }
            return contract;
        }

        private void CloseChannel()
        {
            lock (SyncRoot)
            {
                var channel = _channel as ICommunicationObject;
                _channel = null;
                CloseOrAbort(channel);
                CloseOrAbort(_factory);
                _factory = null;
            }
        }

        private static void CloseOrAbort(ICommunicationObject communicationObject)
        {
            if (communicationObject == null)
            {
                return;
            }
            try
            {
                if (communicationObject.State == CommunicationState.Opened)
                {
                    // Mono's duplex channels do not finish a close: a short wait, then abort.
                    communicationObject.Close(TimeSpan.FromSeconds(2));
                    return;
                }
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
            {
            }
            communicationObject.Abort();
        }

        /// <summary>
        /// The endpoint is the one the program's .config gives for the contract: a client
        /// endpoint if there is one, otherwise the net.tcp address of a service endpoint the host
        /// opens from the .config (the window runs from the same exe and .config). Without
        /// either, it is the address the host makes itself (AutofacServiceHost.DefaultAddress).
        /// The binding is an unsecured NetTcpBinding, as the host's.
        /// </summary>
        private static DuplexChannelFactory<T> CreateFactory(InstanceContext callback)
        {
            string contract = typeof(T).FullName;

            var clients = ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection;
            if (clients != null)
            {
                foreach (ChannelEndpointElement endpoint in clients.Endpoints)
                {
                    if (endpoint.Contract == contract)
                    {
                        return new DuplexChannelFactory<T>(callback, endpoint.Name);
                    }
                }
            }

            var services = ConfigurationManager.GetSection("system.serviceModel/services") as ServicesSection;
            if (services != null)
            {
                foreach (ServiceElement service in services.Services)
                {
                    foreach (ServiceEndpointElement endpoint in service.Endpoints)
                    {
                        Uri address = endpoint.Contract == contract ? GetAbsoluteAddress(service, endpoint.Address) : null;
                        if (address != null && address.Scheme == Uri.UriSchemeNetTcp)
                        {
                            return new DuplexChannelFactory<T>(callback, new NetTcpBinding(SecurityMode.None), new EndpointAddress(address));
                        }
                    }
                }
            }

            Type serviceType = typeof(T) == typeof(IGuiWcfContract) ? typeof(GuiWcfService.GuiWcf) : typeof(GuiWcfService.JPGUIOperation);
            return new DuplexChannelFactory<T>(callback, new NetTcpBinding(SecurityMode.None),
                new EndpointAddress(GuiWcfService.AutofacServiceHost.DefaultAddress(serviceType)));
        }

        private static Uri GetAbsoluteAddress(ServiceElement service, Uri address)
        {
            if (address != null && address.IsAbsoluteUri)
            {
                return address;
            }
            foreach (BaseAddressElement baseAddress in service.Host.BaseAddresses)
            {
                var baseUri = new Uri(baseAddress.BaseAddress);
                if (baseUri.Scheme == Uri.UriSchemeNetTcp)
                {
                    return address == null ? baseUri : new Uri(baseUri, address);
                }
            }
            return null;
        }

        private static void Log(string message, LogLevel level)
        {
            Pritatro.Common.CommonLog.CommonLog.Instance.Loging(message, level);
        }
    }
}
