/*
 * Manages the WCF duplex channels this client keeps to the job server: one main channel, a capped
 * pool of shared channels and a capped pool of data channels. OpenChannel is the entry point and
 * returns a channel with its ReferenceCount raised for the caller. A channel is reused while it
 * still answers Ping and is replaced through Open when it does not. Open builds the channel with
 * SamlTokenHelper and opens a session that describes this client. A pool below its configured
 * maximum opens a new channel for each request; a full pool hands out its least-referenced
 * channel. CloseChannel only drops a reference, whereas Close tears the channel down.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonDBConstants;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.JobServerContract;
using Pritatro.CommonCPS.Server.EntityModel.CallBacks;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Security.SamlTokenComponent;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Linq;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// Dispose releases only the two semaphores; it does not close any channel.
    /// </summary>
    public class ChannelManagement : IDisposable
    {
        /// <summary>
        /// Static counter shared by all instances; each successful Open gives the next value to the
        /// new channel's ChannelIndex, so the third successful open in the process gets 2.
        /// </summary>
        private static int ChannelIndex = 0;
        private RMClient mainChannel;
        public RMClient MainChannel
        {
            get
            {
                return mainChannel;
            }
        }

        // share channel pool to limit the channel number that RM-S connnects to pCPS-S due to server limitation.
        private List<RMClient> shareChannelPool = new List<RMClient>();
        /// <summary>
        /// Data channels are capped by MaxDataChannelCount and guarded by dataChSem rather than by
        /// a lock.
        /// </summary>
        private List<RMClient> dataChannelPool = new List<RMClient>();
        private SemaphoreSlim sharedChSem = new SemaphoreSlim(initialCount: 1, maxCount: 1);
        private SemaphoreSlim dataChSem = new SemaphoreSlim(initialCount: 1, maxCount: 1);
        /// <summary>
        /// Milliseconds, so 60000 is a one-minute wait. After a timeout the data pool is entered
        /// without holding the semaphore (and it is not released).
        /// </summary>
        private static readonly int SEMWaitTimeout = 60000;
        private CallbackHandler _callbackHandler;
        private readonly ConfigFileManager _fileManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        public ChannelManagement(AppConfiguration appConfiguration, ConfigFileManager fileManager, ICommonLog logger)
        {
            this._appConfiguration = appConfiguration;
            this._fileManager = fileManager;
            this._logger = logger;
        }

        /// <summary>
        /// Checks only the main channel: returns false when it was never opened or when Ping throws
        /// for any reason, and leaves the reference count unchanged.
        /// </summary>
        public bool Testavailble()
        {
            if (mainChannel == null)
            {
                return false;
            }

            try
            {
                mainChannel.Methods.Ping();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A client is usable only if it exists, its channel is in the Opened state and a Ping
        /// round trip succeeds. The cheap state checks run first, so Ping is never called on a null
        /// or unopened channel, and any exception from Ping makes the result false.
        /// </summary>
        private static bool IsChannelAvailable(RMClient client)
        {
            bool channelAvailable = (client != null && client.Channel != null && client.Channel.State == CommunicationState.Opened);

            if (channelAvailable)
            {
                try
                {
                    client.Methods.Ping();
                }
                catch
                {
                    channelAvailable = false;
                }
            }

            return channelAvailable;
        }

        /// <summary>
        /// Static, so access to the shared pool is serialised across all ChannelManagement
        /// instances, while mainLocker serialises main-channel replacement per instance.
        /// </summary>
        private static readonly object locker = new object();
        private readonly object mainLocker = new object();
        /// <summary>
        /// Returns a channel whose ReferenceCount was raised by one for this caller, who hands it
        /// back through CloseChannel. Empty IP, port and password arguments fall back to configured
        /// values inside Open. A channel type other than Main, Shared or DataTCP returns null.
        /// </summary>
        public RMClient OpenChannel(ChannelType channelType, string serverIP = "", string serverPort = "", string oneTimePassword = "",
            int timeoutSeconds = 0, bool serviceMode = true, string testConnectionAuthMethod = "")
        {
            RMClient client = null;

            if (channelType == ChannelType.Main)
            {
                // One caller at a time: callers that find the main channel dead together would
                // otherwise each open a replacement, and all but the last would be left open.
                lock (mainLocker)
                {
                    // The first request creates a placeholder that has no Channel, so
                    // CheckAndKeepChannel treats it as unavailable and opens a real main channel.
                    if (mainChannel == null)
                    {
                        mainChannel = new RMClient() { ChannelType = ChannelType.Main };
                    }

                    client = CheckAndKeepChannel(mainChannel, serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnectionAuthMethod);
                    // Open already assigns mainChannel when it opens a main channel; this keeps
                    // the field in step with whichever client CheckAndKeepChannel returned.
                    if (client != null)
                    {
                        mainChannel = client;
                    }
                }
            }
            else if (channelType == ChannelType.Shared)
            {
                client = QueryShareChannel(serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnectionAuthMethod);
            }
            else if (channelType == ChannelType.DataTCP)
            {
                client = QueryDataChannel(serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnectionAuthMethod);
            }

            if (client != null)
            {
                _logger.LogTrace(client.GetName() + " was opened by " + client.ReferenceCount.ToString());
            }

            return client;
        }

        private RMClient QueryShareChannel(string serverIP = "", string serverPort = "", string oneTimePassword = "",
            int timeoutSeconds = 0, bool serviceMode = true, string testConnectionAuthMethod = "")
        {
            RMClient client = null;
            lock (locker)
            {
                try
                {
                    // Outside service mode, as in connection tests, a fresh shared channel is
                    // always opened and kept out of the pool, so the limit does not apply to it.
                    // Example: with MaxShareChannelCount 3 and three pooled channels, a
                    // service-mode request reuses one of the three.
                    if (shareChannelPool.Count < _appConfiguration.MaxShareChannelCount || !serviceMode)
                    {
                        client = Open(ChannelType.Shared, serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnectionAuthMethod);
                        if (serviceMode && client != null)
                        {
                            shareChannelPool.Add(client);
                        }
                    }
                    else
                    {
                        client = QueryAvailableChannel(ref shareChannelPool, serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnectionAuthMethod);
                    }
                }
                finally
                {
                    _logger.LogTrace("Release  Shared Channel : " + sharedChSem.CurrentCount.ToString());
                }
            }

            // The count is read after the lock is left, so the trace may already include changes
            // made by other callers.
            _logger.LogTrace(String.Format(CultureInfo.InvariantCulture, "Total shared channel =  {0}", shareChannelPool.Count));
            return client;
        }

        private RMClient QueryDataChannel(string serverIP = "", string serverPort = "", string oneTimePassword = "",
            int timeoutSeconds = 0, bool serviceMode = true, string testConnectionAuthMethod = "")
        {
            RMClient client = null;
            // entered records whether the slot was actually taken within SEMWaitTimeout.
            bool entered = dataChSem.Wait(SEMWaitTimeout);
            try
            {
                // Unlike the shared pool, each data channel opened here goes into the pool,
                // whatever serviceMode is.
                if (dataChannelPool.Count < _appConfiguration.MaxDataChannelCount)
                {
                    client = Open(ChannelType.DataTCP, serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnectionAuthMethod);
                    if (client != null)
                    {
                        dataChannelPool.Add(client);
                    }
                }
                else
                {
                    client = QueryAvailableChannel(ref dataChannelPool, serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnectionAuthMethod);
                }
            }
            finally
            {
                // Released only when taken: after a timed-out wait a release would exceed the
                // semaphore's count.
                if (entered)
                {
                    dataChSem.Release();
                }
            }
            _logger.LogTrace(String.Format(CultureInfo.InvariantCulture, "Total data channel =  {0}", dataChannelPool.Count));
            return client;

        }

        /// <summary>
        /// Picks the entry with the fewest references; counts {2, 0, 1} give index 1, and Find
        /// returns the first matching entry on a tie. The chosen entry is then checked, and a dead
        /// one is replaced by a new channel written back at the same index, so the pool size does
        /// not change.
        /// </summary>
        private RMClient QueryAvailableChannel(ref List<RMClient> channelPool, string serverIP = "", string serverPort = "", string oneTimePassword = "",
            int timeoutSeconds = 0, bool serviceMode = true, string testConnectionAuthMethod = "")
        {

            RMClient client = null;
            RMClient temporary = null;
            Int32 channelIndex = 0;
            try
            {
                int minReferenceCount = channelPool.Min(t => t.ReferenceCount); // This is a LINQ expression.
                temporary = channelPool.Find(t => t.ReferenceCount == minReferenceCount);
                channelIndex = channelPool.IndexOf(temporary);
            }
            catch (Exception exp)
            {
                _logger.Loging("Exception on QueryChannel - " + exp.Message, LogLevel.ERROR);
                // Fallback when Min or Find throws: the first entry is used instead.
                temporary = channelPool[0];
                channelIndex = 0;
            }

            client = CheckAndKeepChannel(temporary, serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnectionAuthMethod);
            channelPool[channelIndex] = client;

            return client;
        }

        /// <summary>
        /// Returns the same object with ReferenceCount raised by one while it still answers Ping.
        /// Otherwise it returns a newly opened channel of the same ChannelType whose count comes
        /// from Open's increment.
        /// </summary>
        private RMClient CheckAndKeepChannel(RMClient client, string serverIP = "", string serverPort = "", string oneTimePassword = "",
            int timeoutSeconds = 0, bool serviceMode = true, string testConnectionAuthMethod = "")
        {
            RMClient cloneClient = null;

            if (IsChannelAvailable(client))
            {
                cloneClient = client;
                cloneClient.ReferenceCount = cloneClient.ReferenceCount + 1;
            }
            else
            {
                if (client != null && client.Channel != null)
                {
                    _logger.Loging("Detected one dead channel " + client.GetName(), LogLevel.INFO);
                    // Abort drops the dead transport immediately. Close, which also clears Channel
                    // and Methods, runs only when no caller still counts a reference to this
                    // client.
                    client.Channel.Abort();
                    if (client.ReferenceCount <= 0)
                    {
                        Close(client);
                    }
                }
                _logger.Loging("new  channel after check channel is not available ", LogLevel.INFO);
                // The replacement is a new object; callers still holding the old client keep their
                // reference to the old one.
                cloneClient = Open(client.ChannelType, serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnectionAuthMethod);
            }

            return cloneClient;
        }

        /// <summary>
        /// Builds, opens and registers one channel and returns it with ReferenceCount incremented;
        /// any failure closes the partial client and throws. CommonException and
        /// FaultException&lt;CommonExceptionData&gt; are rethrown unchanged, so
        /// ConfigServerAccessor.Ping can read their error codes. Every other exception becomes an
        /// adaptor-layer CustomException.
        /// </summary>
        public RMClient Open(ChannelType channelType, string serverIP = "", string serverPort = "", string oneTimePassword = "",
            int timeoutSeconds = 0, bool serviceMode = true, string testConnectionAuthMethod = "", string cruncherCpsPath =
            "")
        {
            RMClient client = null;
            String selectedServerUuid = "";
            bool isMainChannel = (channelType == ChannelType.Main);

            // Opening a main channel first tears down the existing one, so the old main channel is
            // not left open when the field is overwritten.
            if (isMainChannel && mainChannel != null)
            {
                mainChannel = Close(mainChannel);
            }

            try
            {
                _logger.Loging("Openning the channel to RM Server........", LogLevel.INFO);
                DPInfo dpInfo;
                JPInfo jpInfo;

                bool bCheckComptible = ((!isMainChannel) && (serviceMode == true)) ? false : true;
                this.PrepareClientConfigration(out dpInfo, out jpInfo, bCheckComptible);

                // Only the main channel gets the instance-level handler, with the opener's
                // SynchronizationContext and an OnServerEvent subscription. Every other channel
                // gets a fresh handler, so events arriving on any channel still go through
                // CallbackHandler.OnServerEvent.
                if (isMainChannel)
                {
                    _callbackHandler = new CallbackHandler(_appConfiguration, _logger);
                    _callbackHandler.SynchronizationContext = SynchronizationContext.Current;
                    _callbackHandler.CallbackMsgHandler += new CallbackHandler.ServerEventHandler(OnServerEvent);
                }

                InstanceContext instanceContext = new InstanceContext(
                        isMainChannel ? this._callbackHandler : new CallbackHandler(_appConfiguration, _logger));

                client = new RMClient();

                // Empty arguments fall back to configuration; for example, Open(Shared) with no IP
                // connects to RmServerIp.
                serverIP = string.IsNullOrEmpty(serverIP) ? _appConfiguration.RmServerIp : serverIP;
                serverPort = string.IsNullOrEmpty(serverPort) ? _appConfiguration.RmServerPort : serverPort;
                oneTimePassword = string.IsNullOrEmpty(oneTimePassword) ? _appConfiguration.OneTimePassword : oneTimePassword;
                Console.WriteLine($"Server IP: {serverIP}, Server Port: {serverPort}");

                // The server identifier passed to the channel factory depends only on the host
                // type; the initial assignment covers host types other than JP and RM.
                selectedServerUuid = "{FBE8DAE5-28F6-4854-A6C6-C1388FECFF6A}";
                if (_appConfiguration.ServerHostType == ServerHostType.JP)
                {
                    selectedServerUuid = "{63F60FC3-5285-4062-9230-78CF8AF47B84}";
                }
                else if (_appConfiguration.ServerHostType == ServerHostType.RM)
                {
                    selectedServerUuid = "{FBE8DAE5-28F6-4854-A6C6-C1388FECFF6A}";
                }

                string authMethod = string.IsNullOrEmpty(testConnectionAuthMethod) ? _appConfiguration.SelectedAuthMethodFixForDp : testConnectionAuthMethod;

                bool isOtpUsedToGetServerCertificate = false;
                // A one-time-password login is carried out as certificate authentication. The flag
                // tells the helper to use the password to obtain the server certificate.
                if (authMethod.Equals("One-Time Password"))
                {
                    authMethod = "Certificate";
                    isOtpUsedToGetServerCertificate = true;
                }

                // ushort.Parse rejects a port that is not a number from 0 to 65535, such as
                // "70000". The resulting FormatException or OverflowException lands in the general
                // catch and becomes the adaptor-layer exception.
                client.Channel = SamlTokenHelper.CreateClientChannelEx<IJobServer>(
                                                                          selectedServerUuid,
                                                                          authMethod,
                                                                          instanceContext,
                                                                          serverIP,
                                                                          ushort.Parse(serverPort, CultureInfo.InvariantCulture),
                                                                          "JobServer",
                                                                          _appConfiguration.PACsType.ToString().ToUpperInvariant(),
                                                                          null,
                                                                          null,
                                                                          isOtpUsedToGetServerCertificate,
                                                                          0,
                                                                          0,
                                                                          oneTimePassword);

                // A positive timeoutSeconds sets the send timeout, but the main channel always
                // ends up with 60 seconds; for example, timeoutSeconds 120 on Main still gives 60.
                if (timeoutSeconds > 0)
                {
                    client.Channel.Endpoint.Binding.SendTimeout = new TimeSpan(0, 0, timeoutSeconds);
                }
                if (channelType == ChannelType.Main) //To avoid huge long time waiting in case of some network issues (e.g. switched from wifi to 5G)
                {
                    client.Channel.Endpoint.Binding.SendTimeout = new TimeSpan(0, 0, 60);
                }

                // The channel is opened and a proxy is created from it. The session is then
                // registered through that proxy with jpInfo or dpInfo, depending on the host type,
                // and with a flag saying whether this is the main channel.
                client.Channel.Open();
                client.Methods = client.Channel.CreateChannel();

                // send the client information to the server
                if (_appConfiguration.ServerHostType == ServerHostType.JP)
                {
                    client.Methods.OpenSession(Globals.clientUUID, jpInfo, isMainChannel);
                }
                else
                {
                    client.Methods.OpenSession(Globals.clientUUID, dpInfo, isMainChannel);
                }

                // A channel that is not Opened at this point is closed, and null is returned
                // without an exception.
                if ((client == null) || (client.Channel == null) || (client.Channel.State != CommunicationState.Opened))
                {
                    client = Close(client);
                    _logger.Loging("Failed to opened the channel to server.", LogLevel.INFO);
                }
                else
                {
                    client.ChannelType = channelType;
                    client.ChannelIndex = ChannelIndex++;
                    // This increment is the opener's reference, which CloseChannel later gives
                    // back.
                    client.ReferenceCount = client.ReferenceCount + 1;
                    string value = string.Format(
                     CultureInfo.InvariantCulture,
                      "SendTimeout={0}, RcvTimeout={1}, OperationTimeout=x.",
                      client.Channel.Endpoint.Binding.SendTimeout.TotalSeconds,
                      client.Channel.Endpoint.Binding.ReceiveTimeout.TotalSeconds
                      );
                    _logger.Loging("Successfully opened the channel " + client.GetName() + " to server. " + value, LogLevel.INFO);

                    _fileManager.Change_Auth_FromOTP_ToCert();
                }
            }
            catch (CommonException exp)
            {
                _logger.Loging(DPExecutorUtility.FormatCommonExceptionMsg(exp, false), LogLevel.ERROR);
                client = Close(client);
                throw;
            }
            catch (FaultException<CommonExceptionData> exp)
            {
                _logger.Loging(DPExecutorUtility.FormatExpMsg(exp, false), LogLevel.ERROR);
                client = Close(client);
                throw;
            }
            catch (Exception exp)
            {
                _logger.Loging(DPExecutorUtility.FormatExpMsg(exp, false), LogLevel.ERROR);
                client = Close(client);
                throw new CustomException<AdaptorLayerExpArg>(
                new AdaptorLayerExpArg(AdaptorName.CRUNCH_ADAPTOR, "OpenChannel(false)", "Failed to connect to server"));
            }
            finally
            {
                // The outcome is written back to mainChannel. After a failed main open the field
                // holds null, so the next OpenChannel(Main) starts from a fresh placeholder.
                if (isMainChannel)
                {
                    mainChannel = client;
                }
            }

            return client;
        }

        /// <summary>
        /// Fills only the info object that matches the host type and leaves the other empty. Both
        /// version fields use the local RM version, so the client declares itself compatible with
        /// exactly its own version. Any other host type throws ApplicationException, which Open
        /// turns into the adaptor-layer exception.
        /// </summary>
        private void PrepareClientConfigration(out DPInfo dpInfo, out JPInfo jpInfo, bool bCheckCompatible)
        {
            dpInfo = new DPInfo();
            jpInfo = new JPInfo();

            // Setup Rm version information
            var clientVersionInfo = new ClientVersion();
            clientVersionInfo.ClientRMVersion = VersionInfoHelper.GetRMVersion();
            clientVersionInfo.CompatibleServerRMVersions = new List<string>();
            clientVersionInfo.CompatibleServerRMVersions.Add(VersionInfoHelper.GetRMVersion());

            if (_appConfiguration.ServerHostType == ServerHostType.RM)
            {
                dpInfo.ClientVersion = clientVersionInfo;
                dpInfo.ClientId = Environment.MachineName;
                dpInfo.Pac = PacIdentifier.P25;
                dpInfo.ClientType = ClientType.DP;
                dpInfo.ConnectionMethod = _appConfiguration.ToServerConnectionMethod();
                dpInfo.WorkWithPn = (_appConfiguration.PNMode == PNMode.Connected);
                // A blank or unparsable group UUID is sent as null rather than failing the open;
                // "abc" makes the Guid constructor throw and HomeGroupUuid stays null.
                if (String.IsNullOrWhiteSpace(_appConfiguration.SelectedGroupUuId))
                {
                    dpInfo.HomeGroupUuid = null;
                }
                else
                {
                    try
                    {
                        dpInfo.HomeGroupUuid = new Guid(_appConfiguration.SelectedGroupUuId);
                    }
                    catch
                    {
                        dpInfo.HomeGroupUuid = null;
                    }
                }
                dpInfo.SystemID = _appConfiguration.AstroSystemId;
                dpInfo.CnvGroupNumber = _appConfiguration.AstroCnvGroupSystemNumber;
                dpInfo.SystemType = (int)_appConfiguration.AstroSystemType;
            }
            else if (_appConfiguration.ServerHostType == ServerHostType.JP)
            {
                jpInfo.ClientVersion = clientVersionInfo;
                jpInfo.ClientId = Environment.MachineName;
                jpInfo.Pac = PacIdentifier.P25;
                jpInfo.ClientType = ClientType.JP;
            }
            else
            {
                throw new ApplicationException();
            }
        }

        /// <summary>
        /// Only gives back a reference: the channel stays open for reuse by the pools, and a null
        /// client or one without a Channel is ignored.
        /// </summary>
        public void CloseChannel(RMClient server)
        {
            if (server != null && server.Channel != null)
            {
                server.ReferenceCount--;
                _logger.LogTrace(server.GetName() + " was closed by " + server.ReferenceCount.ToString());
            }
        }

        /// <summary>
        /// Always returns null, so callers can write client = Close(client). A faulted channel is
        /// only aborted, since closing a faulted WCF channel throws. Otherwise the session is ended
        /// before the channel is closed, any failure there falls back to Abort, and Channel and
        /// Methods are cleared in both cases.
        /// </summary>
        public RMClient Close(RMClient server)
        {
            if (server != null)
            {
                if (server.Channel != null)
                {
                    if (server.Channel.State == CommunicationState.Faulted)
                    {
                        try
                        { server.Channel.Abort(); }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            if (server.Channel.State != CommunicationState.Closed)
                            {
                                server.Methods.CloseSession();
                                server.Channel.Close();
                            }
                        }
                        catch
                        {
                            server.Channel.Abort();
                        }
                    }

                    server.Channel = null;
                    server.Methods = null;
                }
                else
                { server.Methods = null; }
            }

            server = null;
            return server;
        }
        
        private void OnServerEvent(ClientEventInfo e)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            sharedChSem?.Dispose();
            dataChSem?.Dispose();
        }
    }
}
