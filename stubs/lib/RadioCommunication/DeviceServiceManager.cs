// Stand-in for the radio communication library's entry object and its services, working on the
// simulated radios of SimulatedRadio.cs: discovery watches the radio folder, sessions read and
// write the radio files.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CustomException;
using SSLMangrComp.Packets;

namespace Pritatro.Common.Communication.Service
{
    public class DeviceServiceManager : IDisposable
    {
        private RadioDiscovery _discovery;

        /// <summary>
        /// Open sessions by id; a session holds the changes that its close deploys.
        /// </summary>
        internal readonly Dictionary<ushort, RadioSession> Sessions = new Dictionary<ushort, RadioSession>();
        private ushort _lastSessionId;

        /// <summary>
        /// Starts watching the radio folder; events go to eventHandler. A discovery started before is stopped.
        /// </summary>
        public IDeviceDiscovery GetDeviceDiscoveryService(InitializedParameters parameters, IDiscoveryServiceEvent eventHandler)
        {
            _discovery?.Dispose();
            _discovery = new RadioDiscovery(eventHandler);
            return _discovery;
        }

        public IDeviceOperation GetDeviceOperationService(IOperationServiceEvent eventHandler)
        {
            return new RadioOperationService(this, eventHandler);
        }

        public IBootParameterMntOperation GetBootParameterMntOperaionService(IOperationServiceEvent eventHandler)
        {
            return new BootParameterService(this);
        }

        internal ushort NextSessionId()
        {
            _lastSessionId = (ushort)(_lastSessionId == ushort.MaxValue ? 1 : _lastSessionId + 1);
            return _lastSessionId;
        }

        /// <summary>
        /// Tells the discovery that a radio came up again in another mode (a new attach event).
        /// </summary>
        internal void Reattach(string serialNumber)
        {
            _discovery?.Reattach(serialNumber);
        }

        public void Dispose()
        {
            _discovery?.Dispose();
            _discovery = null;
        }
    }

    internal class RadioSession
    {
        public ushort Id;
        public RadioOperation Operation;
        public SimulatedRadio Radio;
        public byte[] Codeplug;
    }

    /// <summary>
    /// Polls the radio folder once a second on its own thread and raises attach and detach events.
    /// </summary>
    internal class RadioDiscovery : IDeviceDiscovery, IDisposable
    {
        private readonly IDiscoveryServiceEvent _eventHandler;
        private readonly ManualResetEvent _stop = new ManualResetEvent(false);
        private readonly Dictionary<string, DeviceInfo> _attached = new Dictionary<string, DeviceInfo>();
        private readonly HashSet<string> _removed = new HashSet<string>();
        private readonly HashSet<string> _restarted = new HashSet<string>();

        public RadioDiscovery(IDiscoveryServiceEvent eventHandler)
        {
            _eventHandler = eventHandler;
            new Thread(Watch) { IsBackground = true, Name = "StandIn radio folder watcher" }.Start();
        }

        private void Watch()
        {
            while (!_stop.WaitOne(1000))
            {
                try
                {
                    Scan();
                }
                catch (Exception ex)
                {
                    Trace.TraceError("Radio folder scan failed: " + ex.Message);
                }
            }
        }

        private void Scan()
        {
            List<SimulatedRadio> radios = SimulatedRadio.LoadAll();
            List<string> lost;
            List<string> restarted;
            lock (_attached)
            {
                lost = _attached.Keys.Where(s => radios.All(r => r.SerialNumber != s)).ToList();
                restarted = _restarted.ToList();
                _restarted.Clear();
            }
            foreach (string serial in lost)
            {
                DeviceInfo info;
                lock (_attached)
                {
                    info = _attached[serial];
                    _attached.Remove(serial);
                    _removed.Remove(serial);
                }
                Raise(h => h.OnDeviceLost(new DeviceEventArgs(info)));
            }
            foreach (SimulatedRadio radio in radios)
            {
                lock (_attached)
                {
                    if (_attached.ContainsKey(radio.SerialNumber) && !restarted.Contains(radio.SerialNumber))
                    {
                        continue;
                    }
                    _attached[radio.SerialNumber] = radio.ToDeviceInfo();
                }
                Raise(h => h.OnDeviceConnected(new DeviceEventArgs(radio.ToDeviceInfo())));
            }
        }

        private void Raise(Action<IDiscoveryServiceEvent> raise)
        {
            try
            {
                raise(_eventHandler);
            }
            catch (Exception ex)
            {
                Trace.TraceError("Radio event handler failed: " + ex);
            }
        }

        public void Reattach(string serialNumber)
        {
            lock (_attached)
            {
                if (_attached.ContainsKey(serialNumber))
                {
                    _restarted.Add(serialNumber);
                }
            }
        }

        private List<DeviceInfo> Radios(int connectionType, string radioId)
        {
            return SimulatedRadio.LoadAll()
                .Where(r => r.Matches(connectionType) && (string.IsNullOrEmpty(radioId) || r.SerialNumber == radioId || r.RadioID == radioId))
                .Where(r => { lock (_attached) { return !_removed.Contains(r.SerialNumber); } })
                .Select(r => (DeviceInfo)r.ToDeviceInfo())
                .ToList();
        }

        public List<DeviceInfo> CheckForDevice(int connectionType, string radioId)
        {
            return Radios(connectionType, radioId);
        }

        public List<DeviceInfo> ListConnectedDevices(int connectionType)
        {
            return Radios(connectionType, null);
        }

        /// <summary>
        /// The simulated radios run on their primary codeplug: no reboot needed.
        /// </summary>
        public bool SwitchToPrimaryCodeplugIfNeeded(DeviceInfo deviceInfo)
        {
            return false;
        }

        public bool ValidateCodeplugIndex(DeviceInfo deviceInfo, int codeplugIndex)
        {
            SimulatedRadio radio = SimulatedRadio.Find(deviceInfo.SerialNumber);
            return radio != null && (int.TryParse(radio["ActiveCodeplugNumber"], out int active) ? active : 0) == codeplugIndex;
        }

        /// <summary>
        /// The simulated radios take no session password.
        /// </summary>
        public void UpdatePassword(List<AuthenticationInfo> passwords)
        {
        }

        /// <summary>
        /// Forgets the radio until its file is removed and added again.
        /// </summary>
        public void RemoveDevice(string radioId)
        {
            SimulatedRadio radio = SimulatedRadio.Find(radioId);
            if (radio != null)
            {
                lock (_attached)
                {
                    _removed.Add(radio.SerialNumber);
                }
            }
        }

        /// <summary>
        /// No connection to a presence server is kept open here.
        /// </summary>
        public void ClosePN()
        {
        }

        /// <summary>
        /// Presence of the radio named by the request (serial number or radio id), as the PN gateway
        /// of the request reports it (available while its file is in the radio folder, with the
        /// IPAddress of the file).
        /// </summary>
        public PresenceNotification RetrievePresenceInfo(PNConnectionInfo pnConnectionInfo)
        {
            return PresenceGateway.Ask(pnConnectionInfo);
        }

        public void Dispose()
        {
            _stop.Set();
        }
    }

    /// <summary>
    /// Sessions on the simulated radios. Progress goes to the handler given by the caller (may be null).
    /// </summary>
    internal class RadioOperationService : IDeviceOperation
    {
        private readonly DeviceServiceManager _manager;
        private readonly IOperationServiceEvent _eventHandler;

        public RadioOperationService(DeviceServiceManager manager, IOperationServiceEvent eventHandler)
        {
            _manager = manager;
            _eventHandler = eventHandler;
        }

        public ushort OpenSession(DeviceInfo deviceInfo, RadioOperation operation, SessionParameter parameter, bool flag)
        {
            SimulatedRadio radio = SimulatedRadio.Find(deviceInfo.SerialNumber);
            if (radio == null)
            {
                throw new CommonException(CommonErrorCode.OP_DEVICE_NOT_CONNECTED, "No radio " + deviceInfo.SerialNumber);
            }
            lock (_manager.Sessions)
            {
                var session = new RadioSession { Id = _manager.NextSessionId(), Operation = operation, Radio = radio };
                _manager.Sessions[session.Id] = session;
                if (deviceInfo.ConnectionInfo == null)
                {
                    deviceInfo.ConnectionInfo = new ConnectionInfo();
                }
                deviceInfo.ConnectionInfo.SessionID = session.Id;
                return session.Id;
            }
        }

        private RadioSession Session(DeviceInfo deviceInfo)
        {
            lock (_manager.Sessions)
            {
                ushort id = deviceInfo.ConnectionInfo == null ? (ushort)0 : deviceInfo.ConnectionInfo.SessionID;
                if (!_manager.Sessions.TryGetValue(id, out RadioSession session))
                {
                    throw new CommonException(CommonErrorCode.ERROR_RADIO_SESSION_OPEN_FAIL, "No open session " + id);
                }
                if (SimulatedRadio.Find(session.Radio.SerialNumber) == null)
                {
                    throw new CommonException(CommonErrorCode.OP_DEVICE_LOST, "Radio detached: " + session.Radio.SerialNumber);
                }
                return session;
            }
        }

        /// <summary>
        /// Deploys the session's changes into the radio file unless pendingDeploy is set.
        /// </summary>
        public void CloseSession(DeviceInfo deviceInfo, bool pendingDeploy)
        {
            RadioSession session;
            lock (_manager.Sessions)
            {
                ushort id = deviceInfo.ConnectionInfo == null ? (ushort)0 : deviceInfo.ConnectionInfo.SessionID;
                if (!_manager.Sessions.TryGetValue(id, out session))
                {
                    return;
                }
                _manager.Sessions.Remove(id);
            }
            if (pendingDeploy)
            {
                return;
            }
            // A radio takes a while to take over what a session wrote (it restarts with it).
            if (int.TryParse(session.Radio["DeploySeconds"], out int deploySeconds) && deploySeconds > 0)
            {
                Thread.Sleep(deploySeconds * 1000);
            }
            session.Radio["LastSession"] = session.Id + " " + session.Operation + " " + SimulatedRadio.Now;
            if (session.Codeplug != null)
            {
                session.Radio.Codeplug = session.Codeplug;
            }
            session.Radio.Save();
        }

        public ExtendedDeviceInfo ReadExtendedDeviceInfo(DeviceInfo deviceInfo)
        {
            RadioSession session = Session(deviceInfo);
            ExtendedDeviceInfo info = session.Radio.ToDeviceInfo();
            info.ConnectionInfo.SessionID = session.Id;
            return info;
        }

        public DeviceInfo ReadDeviceInfo(DeviceInfo deviceInfo)
        {
            RadioSession session = Session(deviceInfo);
            // A firmware download over the air goes on between reads; its state is kept at once.
            if (FirmwareOverTheAir.Advance(session.Radio))
            {
                session.Radio.Save();
            }
            DeviceInfo info = session.Radio.ToDeviceInfo();
            info.ConnectionInfo.SessionID = session.Id;
            return info;
        }

        private void Progress(int percent, ProgressStatus status)
        {
            _eventHandler?.OnProgress(percent, status);
        }

        /// <summary>
        /// The radio's codeplug, in the archive given (a new one if none).
        /// </summary>
        public PbaObject ReadDevice(DeviceInfo deviceInfo, PbaObject pba)
        {
            RadioSession session = Session(deviceInfo);
            Progress(0, ProgressStatus.Started);
            PbaObject result = pba ?? new PbaObject();
            result.CodeplugData = new CodeplugInfo
            {
                CPVersion = session.Radio["CodeplugVersion"],
                ArchiveSessionID = session.Id,
                Content = session.Codeplug ?? session.Radio.Codeplug
            };
            Progress(100, ProgressStatus.Completed);
            return result;
        }

        public PbaObject WriteDevice(DeviceInfo deviceInfo, PbaObject pba, int? userDefersAllowed)
        {
            RadioSession session = Session(deviceInfo);
            if (pba?.CodeplugData?.Content == null)
            {
                throw new CommonException(CommonErrorCode.CMNT_WRITE_FAILED, "The archive holds no codeplug");
            }
            // A radio that already holds this codeplug has nothing to write and says so.
            if ((session.Codeplug ?? session.Radio.Codeplug).SequenceEqual(pba.CodeplugData.Content))
            {
                throw new CommonException(CommonErrorCode.WRITE_RADIO_IDENTICAL, "The radio holds this codeplug already");
            }
            Progress(0, ProgressStatus.Started);
            session.Codeplug = pba.CodeplugData.Content;
            if (!string.IsNullOrEmpty(pba.CodeplugData.CPVersion))
            {
                session.Radio["CodeplugVersion"] = pba.CodeplugData.CPVersion;
            }
            pba.CodeplugData.ArchiveSessionID = session.Id;
            Progress(100, ProgressStatus.Completed);
            return pba;
        }

        /// <summary>
        /// Installs what the archive holds: its firmware version and, if present, its codeplug.
        /// </summary>
        public void UpdateDevice(DeviceInfo deviceInfo, PbaObject pba, int? userDefersAllowed)
        {
            RadioSession session = Session(deviceInfo);
            string firmware = pba?.UpdateData?.FirmwareVersion;
            byte[] codeplug = pba?.CodeplugData?.Content;
            if (string.IsNullOrEmpty(firmware) && codeplug == null)
            {
                throw new CommonException(CommonErrorCode.CMNT_NOT_FIND_KEY, "The archive holds no firmware version and no codeplug");
            }
            Progress(0, ProgressStatus.Started);
            // In a firmware-download codeplug session the firmware comes over the air, not here.
            if (!string.IsNullOrEmpty(firmware) && session.Operation != RadioOperation.RADIO_OPERATION_UPDATE_FW)
            {
                session.Radio["FirmwareVersion"] = firmware;
            }
            if (codeplug != null)
            {
                session.Codeplug = codeplug;
                pba.CodeplugData.ArchiveSessionID = session.Id;
            }
            Progress(100, ProgressStatus.Completed);
        }

        /// <summary>
        /// Without a reset token the radio refuses (false).
        /// </summary>
        public bool ResetPassword(DeviceInfo deviceInfo, byte[] resetBytes)
        {
            RadioSession session = Session(deviceInfo);
            if (resetBytes == null || resetBytes.Length == 0)
            {
                return false;
            }
            session.Radio["PasswordState"] = "reset";
            session.Radio["PasswordResetTime"] = SimulatedRadio.Now;
            return true;
        }

        public bool APRadioReset(DeviceInfo deviceInfo)
        {
            return SimulatedRadio.Find(deviceInfo.SerialNumber) != null;
        }

        public bool SetFWDLConfig(DeviceInfo deviceInfo, ushort talkgroup, string fwVersion)
        {
            RadioSession session = Session(deviceInfo);
            FirmwareOverTheAir.SetConfig(session.Radio, talkgroup, fwVersion);
            return true;
        }

        public void ReadRadioParameters(DeviceInfo deviceInfo, RadioParameterPairs pairs)
        {
            SimulatedRadio radio = Session(deviceInfo).Radio;
            foreach (RadioParameterType type in pairs.Keys.ToList())
            {
                switch (type)
                {
                    case RadioParameterType.DeviceFamily:
                        pairs[type] = radio["Family"] ?? ProductFamily.ASTRO.ToString();
                        break;
                    case RadioParameterType.RadioModelNumber:
                        pairs[type] = radio["ModelNumber"];
                        break;
                    case RadioParameterType.FirmVersion:
                        pairs[type] = radio["FirmwareVersion"];
                        break;
                    case RadioParameterType.SerialNumber:
                        pairs[type] = radio.SerialNumber;
                        break;
                    case RadioParameterType.RadioFriendlyName:
                        pairs[type] = radio["FriendlyName"] ?? radio.SerialNumber;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A radio on its boot processor (ProcessorType=BP) is switched to its application processor;
    /// it then attaches again (an attach event for the same serial number).
    /// </summary>
    internal class BootParameterService : IBootParameterMntOperation
    {
        private readonly DeviceServiceManager _manager;

        public BootParameterService(DeviceServiceManager manager)
        {
            _manager = manager;
        }

        public bool GetBPAndDebugInfo(DeviceInfo deviceInfo, ref BootDebugInfo bootDebugInfo)
        {
            SimulatedRadio radio = SimulatedRadio.Find(deviceInfo.SerialNumber);
            if (radio == null)
            {
                throw new CommonException(CommonErrorCode.OP_DEVICE_NOT_CONNECTED, "No radio " + deviceInfo.SerialNumber);
            }
            if (string.Equals(radio["ProcessorType"], ProcessorType.BP.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                radio["ProcessorType"] = ProcessorType.AP.ToString();
                radio.Save();
                _manager.Reattach(radio.SerialNumber);
            }
            bootDebugInfo.CurrentMode = ProcessorMode.APPLICATION_MODE;
            return true;
        }
    }
}
