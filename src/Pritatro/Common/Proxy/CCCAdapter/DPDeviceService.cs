/*
 * Wraps a device discovery service and an event adapter, both obtained in StartService, behind
 * IDeviceService. StartService must run before the discovery, listing, presence and codeplug
 * calls, since those forward to the adapters it creates. Attach, detach and discharge events flow
 * from the event adapter through the nested handler into the DeviceEventCallback event. A caller
 * can also hold one device's attach event and wait on it, as ChangeFromBpToAp does while a radio
 * reattaches. Device lookups Base64-decode serial numbers that end in '='. Presence checks build
 * PN connection settings from records in a decrypting data store, and the GDG and PM checks send
 * one HTTPS version request each.
 */
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Service;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonUtility;
using SSLAdminTool;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime;
using SSLMangrComp;
using SSLMangrComp.Packets;
using System.Net;

namespace Pritatro.Common.Proxy.CCCAdapter
{
    public class DPDeviceService : IDeviceService
    {
        /// <summary>
        /// Handed to the event adapter in StartService. Only discharge, attached and detached
        /// events reach the callback; any other event type, or a null callback, is dropped without
        /// notice.
        /// </summary>
        internal class CCCEventHandler : ICCCDeviceEventHandler
        {
            private readonly CCCEventCallback _cccEventCallback;
            internal CCCEventHandler(CCCEventCallback dettachAttach)
            {
                _cccEventCallback = dettachAttach;
            }
            public void OnDeviceEvent(CCCDeviceEventArgs evtArgs)
            {
                CCCDeviceEventType evtType = evtArgs.EvtType;
                if ((evtType == CCCDeviceEventType.CCCDeviceDischarge ||
                     evtType == CCCDeviceEventType.CCCDeviceAttached ||
                     evtType == CCCDeviceEventType.CCCDeviceDetached) && _cccEventCallback != null)
                {
                    _cccEventCallback(evtArgs);
                }
            }
        }

        /// <summary>
        /// Subscribers receive only the filtered events. StartService routes them through
        /// OnDeviceEventCallback, which reads the event at raise time, so subscribing before or
        /// after StartService both work.
        /// </summary>
        public delegate void CCCEventCallback(CCCDeviceEventArgs args);
        public event CCCEventCallback DeviceEventCallback;
        /// <summary>
        /// Upper bound, in milliseconds, for the whole ChangeFromBpToAp call. It is shorter than
        /// the five-minute attach wait inside the task, so this limit ends the call first.
        /// </summary>
        private const int SwitchBpToApModeTimeout = 60000; //timeout 60s
        /// <summary>
        /// One ConnectionMethod/ConnectionType pair per row: ToCCCConnectionType matches column 0
        /// and returns column 1. SERIALPORT_WITH_MDF3 maps to USB_USB_WITH_MDF3, a type that
        /// GetRadioIdentifier rejects with NotSupportedException.
        /// </summary>
        private static readonly int[,] ConnProgTypeMapTable =
        {
                { (int)ConnectionMethod.USB, (int)ConnectionType.USB },
                { (int)ConnectionMethod.USB_MDF3_LOW_TIER, (int)ConnectionType.USB_MDF3_LOW_TIER },
                { (int)ConnectionMethod.SERIALPORT_WITH_MDF3, (int)ConnectionType.USB_USB_WITH_MDF3 },
                { (int)ConnectionMethod.LAN_TCP_IPV4, (int)ConnectionType.TCP_IPV4 },
                { (int)ConnectionMethod.LAN_UDP_IPV4, (int)ConnectionType.UDP_IPV4 },
                { (int)ConnectionMethod.ASTRO_ARS, (int)ConnectionType.ARS },
                { (int)ConnectionMethod.WIFI, (int)ConnectionType.WIFI },
                { (int)ConnectionMethod.LFBluetooth, (int)ConnectionType.CWBluetooth },
             };

        /// <summary>
        /// Both adapters are assigned only in StartService. Until then they are null, and every
        /// method that forwards to them throws NullReferenceException.
        /// </summary>
        private IDeviceDiscovery _devAdapter;
        private DeviceEventAdapter _devEvtAdapter;
        private readonly ICommonLog _logger;
        private readonly DeviceServiceManager _deviceServiceManager;
        /// <summary>
        /// Linear scan of the map table. Length counts every cell of the 2-D array, 16 here, so
        /// Length / 2 gives the 8 rows. Example: LAN_UDP_IPV4 matches row 4 and yields UDP_IPV4. A
        /// method with no row returns (ConnectionType)0, and callers pass that value on unchecked.
        /// </summary>
        private ConnectionType ToCCCConnectionType(ConnectionMethod programmingType)
        {
            for (int i = 0; i < ConnProgTypeMapTable.Length / 2; i++)
            {
                if (ConnProgTypeMapTable[i, 0] == (int)programmingType)
                    return (ConnectionType)ConnProgTypeMapTable[i, 1];
            }

            return 0;
        }

        /// <summary>
        /// Shared by the static GetPnConnetionInfor and CertificateExpired. ListPNServers builds
        /// its own handler with the same storage type and key instead.
        /// </summary>
        private static SSLAdminTool.IDataStoreDecryptHandler _dataStore = new SSLAdminTool.DataStoreDecryptHandler((int)SSLAdminTool.StorageType.XStore, (int)SSLAdminTool.StorageKey.uuid);

        /// <summary>
        /// Relative path of the DH parameter file read for secure UIManual records.
        /// GetPnConnetionInfor appends it to the common application data folder.
        /// </summary>
        private static readonly string passFilePath = "\\Pritatro\\ARSDataAdmin" + "\\Pritatro Default Certificate" + "\\dhparam.pem";

        /// <summary>
        /// Only stores dependencies; no adapter exists until StartService runs.
        /// </summary>
        public DPDeviceService(DeviceServiceManager deviceServiceManager, ICommonLog logger)
        {
            _deviceServiceManager = deviceServiceManager;
            _logger = logger;
        }

        /// <summary>
        /// Target of the CCCEventHandler built in StartService. The null check covers the case
        /// where nobody has subscribed.
        /// </summary>
        protected virtual void OnDeviceEventCallback(CCCDeviceEventArgs args)
        {
            if (DeviceEventCallback != null)
            {
                DeviceEventCallback(args);
            }
        }
        /// <summary>
        /// Creates a new event adapter and discovery service on every call, so a second call
        /// replaces both fields. The event adapter receives this instance as well as the filtering
        /// handler.
        /// </summary>
        public void StartService(ProductFamily families)
        {
            _devEvtAdapter = new DeviceEventAdapter(new CCCEventHandler(OnDeviceEventCallback), this);
            InitializedParameters initParams = new InitializedParameters
            {
                deviceFamilySet = families,
                workMode = WorkMode.APP,
                LogFolder = Globals.LogPath,
                VRFolder = Globals.VRPath

            };

            // The returned discovery service backs every forwarding method below.
            _devAdapter = _deviceServiceManager.GetDeviceDiscoveryService(initParams, _devEvtAdapter);

        }

        /// <summary>
        /// Disposes the shared manager only. _devAdapter and _devEvtAdapter keep their references,
        /// so calls made after Stop still reach adapters whose manager has been disposed.
        /// </summary>
        public void Stop()
        {
            _deviceServiceManager.Dispose();
        }

        /// <summary>
        /// The wait handle starts unsignaled and is stored in the event adapter under evtArgs.
        /// WaitForSpecifiedDeviceEvent later passes the same evtArgs to the adapter's WaitOne.
        /// </summary>
        private void RegisterSpecifiedWaitEvent(CCCDeviceEventArgs evtArgs)
        {
            AutoResetEvent waitHandle = createAutoResetEvent(false);
            _devEvtAdapter.AddSpecifiedDeviceEvent(evtArgs, waitHandle);
        }

        private AutoResetEvent createAutoResetEvent(bool initialState)
        {
            return new AutoResetEvent(initialState);
        }

        /// <summary>
        /// ChangeFromBpToAp treats a false result as an attach timeout.
        /// </summary>
        internal bool WaitForSpecifiedDeviceEvent(CCCDeviceEventArgs evtArgs, int timeOut)
        {
            return _devEvtAdapter.WaitOne(evtArgs, timeOut);
        }

        /// <summary>
        /// Holding happens before the wait handle is registered, and ReleaseSpecifiedDeviceEvent
        /// undoes the two steps in reverse order. Callers must pair the calls, as ChangeFromBpToAp
        /// does in a finally block; otherwise the registration made here is never removed.
        /// </summary>
        internal void HoldSpecifiedDeviceEvent(CCCDeviceEventArgs evtArgs)
        {
            _devEvtAdapter.HoldEventHandlerForDevice(evtArgs);
            RegisterSpecifiedWaitEvent(evtArgs);
        }
        internal void ReleaseSpecifiedDeviceEvent(CCCDeviceEventArgs evtArgs)
        {
            _devEvtAdapter.RemoveSpecifiedDeviceEvent(evtArgs);
            _devEvtAdapter.ReleaseEventHandlerForDevice(evtArgs);
        }

        #region IDeviceService Members
        /// <summary>
        /// Builds a new operation service on each call and wraps the caller's handler in an
        /// OperationEventAdapter. The manager and logger are shared with this instance.
        /// </summary>
        public IDeviceOperationService CreateOperationService(DeviceInfo devInfo, IOperationEventHandler opEvtHandler,
                                                             RadioOperation opType, int retryTimes, SessionParameter para,
                                                             bool pendingDeploy)

        {
            OperationEventAdapter opHandler = new OperationEventAdapter(opEvtHandler);
            return new DPDeviceOperationService(devInfo, opHandler, opType, retryTimes, para, pendingDeploy, _deviceServiceManager, _logger);

        }

        /// <summary>
        /// A device whose family has either the Astro or the XTPL flag goes through AstroSNConvert.
        /// Serial numbers of other families are returned unchanged.
        /// </summary>
        public string GetUnicodeSerialNumber(DeviceInfo devInfo)
        {
            if (devInfo.Family.HasFlag(ProductFamily.Astro) || devInfo.Family.HasFlag(ProductFamily.XTPL))
            {
                return AstroSNConvert(devInfo.SerialNumber);
            }
            return devInfo.SerialNumber;
        }
        /// <summary>
        /// A value ending in '=' is taken as Base64 and decoded as ASCII; anything else is returned
        /// as is. Any failure, including malformed Base64 or a null input, is logged and yields the
        /// fixed ten-zero string instead of an exception.
        /// </summary>
        private string AstroSNConvert(string oriSN)
        {
            try
            {
                _logger.Loging($"SerialNumber before conversion is: {oriSN}", LogLevel.DEBUG);

                string sConvSN = oriSN.EndsWith("=", StringComparison.Ordinal) ? Encoding.ASCII.GetString(Convert.FromBase64String(oriSN)) : oriSN;

                _logger.Loging($"SerialNumber returned after conversion is: {sConvSN}", LogLevel.DEBUG);

                return sConvSN;
            }
            catch (Exception ex)
            {
                _logger.Loging(ex);
                _logger.Loging("return 0000000000;", LogLevel.DEBUG);
                return "0000000000";
            }
        }
        /// <summary>
        /// Runs the wait on a worker task until the radio leaves the boot modes and reattaches. The
        /// device is identified by the connection type and serial number captured up front. The
        /// caller blocks for at most SwitchBpToApModeTimeout, and exceptions thrown inside the task
        /// reach the caller wrapped in an AggregateException by Task.Wait.
        /// </summary>
        public void ChangeFromBpToAp(DeviceInfo deviceInfo)
        {
           
            ConnectionType connectionType = deviceInfo.ConnectionInfo.ConnectionType;
            string radioSerialNumber = deviceInfo.SerialNumber;
            // Used only for the null check after the second lookup; the found device is not handed
            // back.
            DeviceInfo device = new DeviceInfo();

            using (var cancellationToken = new CancellationTokenSource())
            {
                var task = Task.Run(() =>
                {
                    // The attach after the mode change is awaited here and kept from the other handlers.
                    CCCDeviceEventArgs attEvtArgs = new CCCDeviceEventArgs(CCCDeviceEventType.CCCDeviceAttached, deviceInfo);
                    // Registered before any polling, so an attach during the mode change is
                    // already being watched for. The finally block releases it even when polling
                    // or the lookup throws.
                    HoldSpecifiedDeviceEvent(attEvtArgs);
                    try
                    {
                    // Boot-parameter service, obtained with a null argument, that reports the
                    // processor mode for the polling loop.
                    var getBPOpService = _deviceServiceManager.GetBootParameterMntOperaionService(null);
                    //Initialize Debug info.
                    BootDebugInfo bootDebugInfo = new BootDebugInfo();
                    // A true return from GetBPAndDebugInfo ends the loop at once. Otherwise
                    // polling repeats while CurrentMode is any calibration, debug or bootloader
                    // mode of either LPB or HPB.
                    do
                    {
                        Console.WriteLine("Initial Current Mode is: " + bootDebugInfo.CurrentMode + " radio SerialNumber: " +
                                          radioSerialNumber);
                        if (getBPOpService.GetBPAndDebugInfo(deviceInfo, ref bootDebugInfo)) break;
                    } while (((bootDebugInfo.CurrentMode == ProcessorMode.LPB_CALIBRATION_MODE) ||
                            (bootDebugInfo.CurrentMode == ProcessorMode.LPB_DEBUG_MODE)) ||
                            ((bootDebugInfo.CurrentMode == ProcessorMode.HPB_CALIBRATION_MODE) ||
                            (bootDebugInfo.CurrentMode == ProcessorMode.HPB_DEBUG_MODE)) ||
                            ((bootDebugInfo.CurrentMode == ProcessorMode.LPB_BOOTLOADER_MODE) ||
                              (bootDebugInfo.CurrentMode == ProcessorMode.HPB_BOOTLOADER_MODE)));

                    Console.WriteLine("Final Current Mode is: " + bootDebugInfo.CurrentMode);

                    // Looks the device up again by the saved connection type and serial number.
                    // Not finding it is reported as a parameter error.
                    device = GetDeviceInfo(connectionType, radioSerialNumber);
                    if (device == null)
                        throw new CommonException(CommonErrorCode.Cce_ParameterError);

                    // Five minutes in milliseconds, 300000. The outer 60-second wait on the task
                    // returns control to the caller before this limit is reached.
                    int eventTimeOut = 5 * 60 * 1000;
                    bool retVal = WaitForSpecifiedDeviceEvent(attEvtArgs, eventTimeOut);
                    if (!retVal)
                        throw new CommonException(CommonErrorCode.CCC_TimeOutForAttach);
                    }
                    finally
                    {
                    // Runs on success and on every exception, so the held attach event and its
                    // wait handle are removed before the task ends.
                    ReleaseSpecifiedDeviceEvent(attEvtArgs);
                    Console.WriteLine("Release specified Device event");
                    }
                }, cancellationToken.Token);

                // The using block disposes the token source when the method leaves, whether by
                // returning or by throwing the timeout.
                bool attachCompleted = task.Wait(TimeSpan.FromMilliseconds(SwitchBpToApModeTimeout));
                if (!attachCompleted)
                {
                    cancellationToken.Cancel();
                    throw new CommonException(CommonErrorCode.CCC_TimeOutForAttach);
                }
            }
        }
        #region CodeplugManager for BP
        /// <summary>
        /// Both codeplug checks forward directly to the discovery service and need StartService to
        /// have run.
        /// </summary>
        public bool SwitchToPrimaryCodeplugIfNeeded(DeviceInfo deviceInfo)
        {
            return _devAdapter.SwitchToPrimaryCodeplugIfNeeded(deviceInfo);
        }
        public bool ValidateCodeplugIndex(DeviceInfo deviceInfo, int codeplugIndex)
        {
            return _devAdapter.ValidateCodeplugIndex(deviceInfo, codeplugIndex);
        }
        #endregion


        #endregion
        /// <summary>
        /// UpdatePassword and RemoveDevice forward their arguments unchanged to the discovery
        /// service.
        /// </summary>
        public void UpdatePassword(List<AuthenticationInfo> psw)
        {
            _devAdapter.UpdatePassword(psw);
        }
        public void RemoveDevice(string radioId)
        {
            _devAdapter.RemoveDevice(radioId);
        }
        /// <summary>
        /// Returns the identifier that GetDeviceInfo compares with radioID. USB, ARS, low-tier MDF3
        /// USB, WIFI and Bluetooth use the device's unique ID. TCP and UDP throw a plain Exception
        /// whose message says they shall not reach this point. Every other type, USB_USB_WITH_MDF3
        /// included, throws NotSupportedException.
        /// </summary>
        private string GetRadioIdentifier(ConnectionType type, DeviceInfo info)
        {
            switch (type)
            {
                case ConnectionType.USB:
                case ConnectionType.ARS:
                case ConnectionType.USB_MDF3_LOW_TIER:
                case ConnectionType.WIFI:
                case ConnectionType.CWBluetooth:
                    return DPExecutorUtility.GetDeviceUniqueID(info);
                case ConnectionType.TCP_IPV4:
                case ConnectionType.UDP_IPV4:
                    throw new Exception(string.Format(CultureInfo.InvariantCulture, "{0} shall not come here",
                                                   type.ToString()));
                default:
                    throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture,
                                                               "connection type {0} is not supported",
                                                               type));
            }
        }
        /// <summary>
        /// Maps the method through ToCCCConnectionType. An unmapped method becomes type 0, which
        /// GetRadioIdentifier rejects if the discovery service returns any device.
        /// </summary>
        public DeviceInfo GetDeviceInfo(ConnectionMethod connType, string radioID)
        {
            return GetDeviceInfo(ToCCCConnectionType(connType), radioID);
        }
        /// <summary>
        /// Asks the discovery service for devices matching connType and radioID. Returns the first
        /// one whose identifier equals radioID exactly (ordinal and case-sensitive), or null. A
        /// CommonException with CCC_NoDevice also yields null; other CommonExceptions are rethrown.
        /// Non-Common exceptions, such as those from GetRadioIdentifier, propagate untouched.
        /// </summary>
        public DeviceInfo GetDeviceInfo(ConnectionType connType, string radioID)
        {
            try
            {
                List<DeviceInfo> devs = _devAdapter.CheckForDevice((int)connType, radioID);
                LogDevices(devs);
                foreach (DeviceInfo dev in devs)
                {
                    string id = GetRadioIdentifier(connType, dev);
                    // Before the comparison, the identifier is decoded as ASCII and also
                    // overwrites the device's SerialNumber, so the caller receives the readable
                    // serial. Malformed Base64 throws FormatException out of this method.
                    if (id.EndsWith("=", StringComparison.Ordinal))          //its base 64 encoded
                    {
                        id = Encoding.ASCII.GetString(Convert.FromBase64String(id));
                        dev.SerialNumber = id;
                    }
                    if (radioID == id)
                        return dev;
                }

            }
            catch (CommonException cce)
            {
                if (cce.ErrorCode != CommonErrorCode.CCC_NoDevice)
                    throw;
            }

            return null;
        }

        /// <summary>
        /// Writes one debug line with the count followed by each device's serial and radio ID. For
        /// two devices the text is "count =  2 ;  SN1-ID1;  SN2-ID2". A null list throws
        /// NullReferenceException, which GetDeviceInfo does not catch.
        /// </summary>
        private void LogDevices (List<DeviceInfo> devices)
        {
            string logData = string.Format("GetDeviceInfo :CheckForDevice count =  {0} ", devices.Count);
            foreach (DeviceInfo dev in devices)
            {
               logData = logData + ";  " + dev.SerialNumber + "-" + dev.RadioID;
            }
            _logger.Loging(logData, LogLevel.DEBUG);
        }

        /// <summary>
        /// Maps the ConnectionMethod through ToCCCConnectionType first. Returns a new list holding
        /// the same device objects, each with SerialNumber overwritten by GetUnicodeSerialNumber.
        /// </summary>
        public List<DeviceInfo> GetDeviceList(ConnectionMethod connType)
        {
            List<DeviceInfo> devList = new List<DeviceInfo>();
            List<DeviceInfo> devs = _devAdapter.ListConnectedDevices((int)ToCCCConnectionType(connType));
            foreach (DeviceInfo dev in devs)
            {
                dev.SerialNumber = GetUnicodeSerialNumber(dev);
                devList.Add(dev);
            }
            return devList;
        }
        /// <summary>
        /// A null result from the discovery service becomes an empty list. Otherwise serials are
        /// converted in place and the adapter's own list object is returned.
        /// </summary>
        public List<DeviceInfo> ListConnectedDevices(ConnectionType connectionType)
        {
            List<DeviceInfo> connectedDevices = _devAdapter.ListConnectedDevices((int)connectionType);
            if (connectedDevices == null)
            {
                return new List<DeviceInfo>();
            }
            for (int i = 0; i < connectedDevices.Count; i++)
            {
                connectedDevices[i].SerialNumber = GetUnicodeSerialNumber(connectedDevices[i]);
            }
            return connectedDevices;
        }

        /// <summary>
        /// Uses only the first device that CheckForDevice returns. A null or empty result throws
        /// CCC_GeneralError before any session is opened.
        /// </summary>
        public RadioParameterPairs ReadRadioParameters(ConnectionType connectionType, string serialNumber)
        {
            IDeviceOperation operation = _deviceServiceManager.GetDeviceOperationService(null);
            List<DeviceInfo> deviceInfos = _devAdapter.CheckForDevice((int)connectionType, serialNumber);
            DeviceInfo deviceInfo;
            if (deviceInfos != null && deviceInfos.Count > 0)
            {
                deviceInfo = deviceInfos[0];
                try
                {
                    // The session ID is stored on the device's connection info before the read.
                    // The finally block closes the session if the read fails, and also runs if
                    // OpenSession itself throws.
                    ushort sid = operation.OpenSession(deviceInfo, RadioOperation.READ, null, false);
                    deviceInfo.ConnectionInfo.SessionID = sid;

                    var radioParameters = new RadioParameterPairs();

                    // Requests five parameters. The same object passed to the read is the one
                    // returned.
                    radioParameters.AddRadioParams(RadioParameterType.DeviceFamily);
                    radioParameters.AddRadioParams(RadioParameterType.RadioModelNumber);
                    radioParameters.AddRadioParams(RadioParameterType.FirmVersion);
                    radioParameters.AddRadioParams(RadioParameterType.SerialNumber);
                    radioParameters.AddRadioParams(RadioParameterType.RadioFriendlyName);

                    operation.ReadRadioParameters(deviceInfo, radioParameters);

                    return radioParameters;
                }
                finally
                {
                    operation.CloseSession(deviceInfo, false);
                }
            }
            else
            {
                throw new CommonException(CommonErrorCode.CCC_GeneralError);
            }        
        }

        /// <summary>
        /// Lists every stored server name with its record type; an unavailable store gives an empty
        /// list. The record type is converted by enum name, so a name missing from
        /// CommonUtil.RecordType makes Enum.Parse throw ArgumentException.
        /// </summary>
        public List<ARSServerList> ListPNServers()
        {
            List<ARSServerList> arsList = new List<ARSServerList>();
            var _dataStore = new DataStoreDecryptHandler((int)StorageType.XStore, (int)StorageKey.uuid);
            if (_dataStore.XStoreAvailable)
            {
                List<PNServer> rowList = _dataStore.XStoreRead();
                foreach (PNServer row in rowList)
                {
                    arsList.Add(new ARSServerList(row.PNSName, (Pritatro.Common.Communication.CommonUtil.RecordType)Enum.Parse(typeof(Pritatro.Common.Communication.CommonUtil.RecordType), row.RecType.ToString())));
                }
            }
            return arsList;
        }

        public void ClosePN()
        {
            _devAdapter.ClosePN();
        }

        /// <summary>
        /// Null or unparsable text returns false without sending anything. Otherwise one ICMP echo
        /// with a 5000 ms timeout decides, and only IPStatus.Success counts. A PingException from
        /// Ping.Send is not caught here.
        /// </summary>
        public bool IsIPAddressValidAndPingable(string ipAddress)
        {
            if (ipAddress == null)
            {
                return false;
            }
            if (!IPAddress.TryParse(ipAddress, out IPAddress ipVal))
            {
                return false;
            }
            if (ipVal == null)
            {
                return false;
            }

            using (Ping ping = new Ping())
            {
                int timeOut = 5000;
                PingReply pingStatus = ping.Send(ipVal, timeOut);
                return pingStatus != null && pingStatus.Status == IPStatus.Success;
            }
        }

        /// <summary>
        /// Whether or not PN is available
        /// </summary>
        /// <returns>True, if PN is available; False, otherwise</returns>
        public bool IsPNAvailable(string astroPnAlias = "", string radioId = "101")
        {
            // Decided by the radio's presence state at the named PN. Available and Bound give
            // true. Unavailable gives true only when the notification still carries a device ID,
            // and every other state gives false. Any exception gives false, including the
            // ArgumentException raised for an alias with no usable configuration.
            bool returnValue = true;

            try
            {
                PresenceNotification pnRadioData = RetrievePresenceInfo(astroPnAlias, radioId);
                PresenceState state = pnRadioData.PresenceState;

                switch (state)
                {
                    case PresenceState.Available:
                    case PresenceState.Bound:
                        returnValue = true;
                        break;

                    case PresenceState.Unavailable:
                        returnValue = !string.IsNullOrEmpty(pnRadioData.DeviceId);
                        break;

                    default:
                        returnValue = false;
                        break;
                }
            }
            catch (Exception)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Appends the machine's domain to the host name unless the host name already ends with it.
        /// Example: host H and domain D give "H.D", while a host of "H.D" stays as is. With an
        /// empty domain the suffix is just ".", so the result is "H.".
        /// </summary>
        public static string GetFQDN()
        {
            string domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            string hostName = Dns.GetHostName();

            domainName = "." + domainName;
            if (!hostName.EndsWith(domainName, StringComparison.Ordinal))  // if hostname does not already include domain name
            {
                hostName += domainName;   // add the domain name part
            }

            return hostName;                   // return the fully qualified name
        }

        /// <summary>
        /// Whether or not to GDG is available
        /// </summary>
        /// <returns>True, if GDG is available; False, otherwise</returns>
        public bool IsGDGAvailable(string astroGdgAlias = "")
        {
            // Blocks on the async check through Result. The check catches its own exceptions, so
            // this returns a plain bool.
            return IsGDGPresence(astroGdgAlias).Result;
        }
        
        /// <summary>
        /// Check GDG client connection
        /// </summary>
        private async Task<bool> IsGDGPresence(string astroGdgAlias = "")
        {
            var breturn = false;
            try
            {
                PNConnectionInfo gdgConnectionInfo = GetPnConnetionInfor(astroGdgAlias);

                IPHostEntry ipHost = null;
                string uri = "";

                // Host names not containing "localhost" are resolved through DNS, and the resolved
                // HostName goes into the URI. ipHost is also what the certificate callback
                // compares against, so for localhost it stays null and a name mismatch is
                // rejected.
                if (!(gdgConnectionInfo.PNConnectionConfig.hostName.Contains("localhost")))
                {
                    ipHost = Dns.GetHostEntry(gdgConnectionInfo.PNConnectionConfig.hostName);
                    uri = "https://" + ipHost.HostName + ":" + gdgConnectionInfo.PNConnectionConfig.PnPort.ToString();
                }
                else
                {
                    uri = "https://" + gdgConnectionInfo.PNConnectionConfig.hostName + ":" + gdgConnectionInfo.PNConnectionConfig.PnPort.ToString();
                }

                string sGetVersion = "/version";
                string getVersionString = uri + sGetVersion;

                var requisteHandler = new WebRequestHandler();
                // Searches the local machine's personal store by subject name and attaches the
                // first match as the client certificate. If nothing matches, the request is sent
                // without one.
                var clientCertificates = GetCertificatesFromStore(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectDistinguishedName, "OU=COMMON_CPS, C=US, O=Pritatro_Solutions_LMR, CN=CommonCps256Client");
                if (clientCertificates != null && clientCertificates.Count > 0)
                {
                    X509Certificate2 clientCertificate = clientCertificates[0];
                    requisteHandler.ClientCertificates.Add(clientCertificate);
                }

                // Sets the process-wide protocol list, so later connections in the process that
                // rely on ServicePointManager defaults are affected too.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                // Accepts a server certificate in two cases only. The first is no policy errors.
                // The second is a name mismatch alone on a DNS-resolved host, where the
                // certificate's DNS name equals the resolved host name ignoring case. Chain
                // errors, a missing certificate, or any combination of flags give false, because
                // each test compares the whole flag value.
                requisteHandler.ServerCertificateValidationCallback = (s, certificate, chain, sslPolicyErrors) =>
                {
                    bool bValidCert = false;

                    if (sslPolicyErrors == SslPolicyErrors.None)
                    {
                        bValidCert = true;
                    }
                    else if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors)
                    {
                        bValidCert = false;
                    }
                    else if ((sslPolicyErrors == SslPolicyErrors.RemoteCertificateNameMismatch) && (ipHost != null))
                    {
                        bValidCert = CertificateMatchesHost(certificate, ipHost.HostName);
                    }
                    return bValidCert;
                };

                HttpClient restClient = new HttpClient(requisteHandler);

                restClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Sends this machine's fully qualified name as a custom header on every request
                // from this client.
                restClient.DefaultRequestHeaders.Add("clientHostname", GetFQDN());
   
                HttpRequestMessage getVersionRequest = new HttpRequestMessage(HttpMethod.Get, getVersionString);
                HttpResponseMessage startResp = await restClient.SendAsync(getVersionRequest).ConfigureAwait(false);

                string result = await startResp.Content.ReadAsStringAsync();

                if (startResp.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    breturn = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                breturn = false;
            }
            return breturn;
        }
        /// <summary>
        /// Whether or not to PM is available
        /// </summary>
        /// <returns>True, if PM is available; False, otherwise</returns>
        public bool IsPMAvailable(string astroPmAlias = "")
        {
            return IsPMPresence(astroPmAlias).Result;
        }

        /// <summary>
        /// Check PM client connection
        /// </summary>
        private async Task<bool> IsPMPresence(string astroPmAlias = "")
        {
            var breturn = false;
            try
            {
                PNConnectionInfo gdgConnectionInfo = GetPnConnetionInfor(astroPmAlias);

                IPHostEntry ipHost = null;

                string uri =  "";
                if (!(gdgConnectionInfo.PNConnectionConfig.hostName.Contains("localhost")))
                {
                    ipHost = Dns.GetHostEntry(gdgConnectionInfo.PNConnectionConfig.hostName);
                    uri = "https://" + ipHost.HostName + ":" + gdgConnectionInfo.PNConnectionConfig.PnPort.ToString();
                }
                else
                {
                    uri = "https://" + gdgConnectionInfo.PNConnectionConfig.hostName + ":" + gdgConnectionInfo.PNConnectionConfig.PnPort.ToString();
                }

                string sGetVersion = "/versions";
                var requisteHandler = new WebRequestHandler();
                var clientCertificates = GetCertificatesFromStore(StoreLocation.LocalMachine, StoreName.My,
                         X509FindType.FindBySubjectDistinguishedName, "OU=COMMON_CPS, C=US, O=Pritatro_Solutions_LMR, CN=CommonCps256Client");

                if (clientCertificates != null && clientCertificates.Count > 0)
                {
                    X509Certificate2 clientCertificate = clientCertificates[0];
                    requisteHandler.ClientCertificates.Add(clientCertificate);
                }

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

                requisteHandler.ServerCertificateValidationCallback = delegate (object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                             {
                                 bool bValidCert = false;

                                 if (sslPolicyErrors == SslPolicyErrors.None)
                                 {
                                     bValidCert = true;
                                 }
                                 else if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors)
                                 {
                                     bValidCert = false;
                                 }
                                 else if ((sslPolicyErrors == SslPolicyErrors.RemoteCertificateNameMismatch) && (ipHost != null))
                                 {
                                     bValidCert = CertificateMatchesHost(certificate, ipHost.HostName);
                                 }
                                 return bValidCert;
                             };

                string portName = "/pm/pmi" + sGetVersion;
                string uriName = uri + portName;

                HttpClient restClient = new HttpClient(requisteHandler);
                MediaTypeWithQualityHeaderValue.TryParse("application/xml;version=pmi-0500", out var mediaTypeHeader);
                restClient.DefaultRequestHeaders.Accept.Add(mediaTypeHeader);
                restClient.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/xml;version=pmi-0500");
                // The Basic credentials are the ASCII bytes of "user:password" encoded as Base64,
                // as the HTTP Basic scheme requires.
                restClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes(string.Format("{0}:{1}", "radiomgr", "<password>"))));

                HttpRequestMessage getVersionRequest = new HttpRequestMessage(HttpMethod.Get, uriName);
                HttpResponseMessage startResp = await restClient.SendAsync(getVersionRequest).ConfigureAwait(false);

                string result = await startResp.Content.ReadAsStringAsync();
    
                if (startResp.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    breturn = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                breturn = false;
            }
            return breturn;
        }

        /// <summary>
        /// Compares the single DNS name that GetNameInfo reports for the certificate with the host
        /// name, ignoring case. A null certificate or an empty host name counts as a mismatch. The
        /// temporary X509Certificate2 copy is disposed on return.
        /// </summary>
        private static bool CertificateMatchesHost(X509Certificate certificate, string hostName)
        {
            if (certificate == null || string.IsNullOrEmpty(hostName))
            {
                return false;
            }
            using (var cert2 = new X509Certificate2(certificate))
            {
                string dnsName = cert2.GetNameInfo(X509NameType.DnsName, false);
                return string.Equals(dnsName, hostName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Opens the store read-only and searches with validOnly false, so expired or untrusted
        /// certificates also match. The store is closed even if Open or Find throws, and that
        /// exception then propagates.
        /// </summary>
        private static X509Certificate2Collection GetCertificatesFromStore(StoreLocation storeLocation, StoreName storeName, X509FindType findType, string findValue)
        {
            X509Certificate2Collection findCertsCollection = null;
            X509Store certStore = new X509Store(storeName, storeLocation);
            try
            {
                certStore.Open(OpenFlags.ReadOnly);
                findCertsCollection = certStore.Certificates.Find(findType, findValue, false);
            }
            finally
            {
                certStore.Close();
            }

            return findCertsCollection;
        }

        /// <summary>
        /// Only PresenceState.Available counts as present, so Bound and Unavailable give false
        /// here, unlike in IsPNAvailable. ipAddress is copied before the state check, so it holds
        /// the reported address whatever the state. It is empty only when an exception occurs.
        /// </summary>
        public bool IsRadioPresent(string pnAlias, string radioId, out string ipAddress)
        {
            bool returnValue = true;
            try
            {
                var pnRadioData = RetrievePresenceInfo(pnAlias, radioId);
                var state = pnRadioData.PresenceState;

                ipAddress = pnRadioData.IPAddr;

                switch (state)
                {
                    case PresenceState.Available:
                        returnValue = true;
                        break;

                    default:
                        returnValue = false;
                        break;
                }
            }
            catch (Exception)
            {
                ipAddress = "";

                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Requests the settings in FIRST_IP mode, which GetPnConnetionInfor replaces with NONE for
        /// secure servers. A null configuration becomes an ArgumentException. That covers an
        /// unknown alias, a missing DH file, an expired certificate or an unavailable store.
        /// </summary>
        private PresenceNotification RetrievePresenceInfo(string pnAlias, string radioId)
        {
            PNConnectionInfo pnConnInfo = GetPnConnetionInfor(pnAlias, radioId, SubscriptionType.FIRST_IP);
            if (pnConnInfo == null)
            {
                throw new ArgumentException("PN IP address in not correct!!");
            }
            return _devAdapter.RetrievePresenceInfo(pnConnInfo);
        }

        /// <summary>
        /// Builds PN connection settings from the stored record named OTAP_ARS_name, matched
        /// without regard to case. Returns null when the store is unavailable or no record matches.
        /// For a secure record it also returns null when a UIManual record's DH file is missing or
        /// a certificate has expired.
        /// </summary>
        public static PNConnectionInfo GetPnConnetionInfor(string OTAP_ARS_name,   string radioId = "", SubscriptionType defalutMode = SubscriptionType.ALL_IP)
        {
            if (_dataStore.XStoreAvailable)
            {
                var pnSrvs = _dataStore.XStoreRead();
                PNServer selectedSrv = null;
                // Each match overwrites selectedSrv, so when several records share a name the last
                // one read wins.
                foreach (SSLAdminTool.PNServer pn_server_iter in pnSrvs.Where(server => string.Compare(server.PNSName, OTAP_ARS_name, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    selectedSrv = pn_server_iter;
                }
                //can not find the ARS from the configuration, shall return null                
                if (selectedSrv == null)
                    return null;

                // Secure records other than UIManual pass this one-byte array as DHParameters.
                // Only UIManual records replace it with the file's contents.
                byte[] dhParam = new byte[1];
                if (selectedSrv.SecureConn)
                {
                    if (selectedSrv.RecType == SSLAdminTool.RecordType.UIManual)
                    {
                        var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + passFilePath;
                        if (File.Exists(path))
                        {
                            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                            {
                                dhParam = new byte[stream.Length];
                                stream.Read(dhParam, 0, (int)stream.Length);
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }

                    // Expiry is checked only for secure records and only after the DH file step,
                    // so a missing file returns null before any certificate is loaded.
                    if (CertificateExpired(selectedSrv) == true)
                        return null;
                }
                var result = new PNConnectionInfo();
                if (selectedSrv.SecureConn)
                {
                    // Client and server TLS settings copy the same CA certificate, cipher suites,
                    // client certificate and passphrase. Only the server side carries the DH
                    // parameters.
                    result.TLSClientConfig = new SecureClientConfiguration()
                    {
                        CACertificate = selectedSrv.CACert,
                        CipherSuites = selectedSrv.CipherSuite,
                        ClientCertificate = selectedSrv.ClientCert,
                        ClientKeyPassphrase = selectedSrv.PassWordPhrase
                    };
                    result.TLSServerConfig = new SecureServerConfiguration()
                    {
                        CACertificate = selectedSrv.CACert,
                        CipherSuites = selectedSrv.CipherSuite,
                        ClientCertificate = selectedSrv.ClientCert,
                        ClientKeyPassphrase = selectedSrv.PassWordPhrase,
                        DHParameters = dhParam
                    };
                }
                // Fixed timeout and expiration values are combined with the record's address, port
                // and host name. The server IP is parsed from its string form, so an unparsable
                // value throws FormatException. Secure records always subscribe with NONE and
                // insecure ones with defalutMode.
                var connConfig = new ConnectionConfig()
                {
                    ConnectionAttemptTimeout = 8,
                    EntityType = EntitiesTypes.Radio,
                    EntityValue = radioId,
                    Expiration = 0,
                    PnIp = IPAddress.Parse(selectedSrv.PNServerIP.ToString()),
                    PnPort = (int)selectedSrv.PortNum,
                    hostName = selectedSrv.Hostname,
                    SubscriptionMode = selectedSrv.SecureConn ? SubscriptionType.NONE : defalutMode
                };

                result.PNConnectionConfig = connConfig;

                return result;
            }
            return null;
        }
        /// <summary>
        /// Decodes the Base64 client certificate and loads it according to record type. UIManual
        /// and EMRecord load as PFX with the stored passphrase, and UIAuto and RMRecord load as a
        /// plain certificate. Any other type gives null.
        /// </summary>
        private static X509Certificate2 LoadClientCertificate(PNServer pnSvr, RawData rawData)
        {
            var rawClientCrt = Convert.FromBase64String(rawData.mRawCliCert);
            X509Certificate2 clientCertificate;
            if (pnSvr.RecType == SSLAdminTool.RecordType.UIManual || pnSvr.RecType == SSLAdminTool.RecordType.EMRecord)
                clientCertificate = SSLMangrComp.CertificateLoader.LoadPfxCertificate(rawClientCrt, rawData.mPassPhrase);
            else if (pnSvr.RecType == SSLAdminTool.RecordType.UIAuto || pnSvr.RecType == SSLAdminTool.RecordType.RMRecord)
                clientCertificate = SSLMangrComp.CertificateLoader.LoadCertificate(rawClientCrt);
            else
                clientCertificate = null;
            return clientCertificate;
        }
        /// <summary>
        /// A record counts as expired when its CA or client certificate has a NotAfter at or before
        /// midnight today. Example: a NotAfter of today 15:00 is later than Today and still valid,
        /// while yesterday 23:59 is expired. No raw data, or no loadable client certificate for the
        /// record type, gives false without checking the CA.
        /// </summary>
        private static bool CertificateExpired(PNServer pnSvr)
        {
            bool result = false;
            RawData certs = _dataStore.GetRawCertData(pnSvr.PNSName);
            if (certs != null)
            {
                using (var clientCertificate = LoadClientCertificate(pnSvr, certs))
                {
                    if (clientCertificate == null)
                        return false;
                    using (var caCertificate = SSLMangrComp.CertificateLoader.LoadCertificate(Convert.FromBase64String(certs.mRawCACert)))
                    {
                        if (caCertificate.NotAfter.CompareTo(DateTime.Today) <= 0) result = true;
                        if (clientCertificate.NotAfter.CompareTo(DateTime.Today) <= 0) result = true;
                    }
                }
            }
            return result;
        }
    }
}
