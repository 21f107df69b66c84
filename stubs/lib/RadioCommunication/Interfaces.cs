// Stand-in for the radio communication library's service interfaces, as the CCC adapters call them.
using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using SSLMangrComp.Packets;

namespace Pritatro.Common.Communication.Service
{
    /// <summary>
    /// Attach/detach events, raised on the library's own thread.
    /// </summary>
    public interface IDiscoveryServiceEvent
    {
        void OnDeviceConnected(DeviceEventArgs args);
        void OnDeviceLost(DeviceEventArgs args);
        void OnDeviceSwitchOver(SwitchOverEventArgs args);
    }

    public interface IOperationServiceEvent
    {
        void OnProgress(int percentComplete, ProgressStatus status);
    }

    /// <summary>
    /// Connection types are ConnectionType values as int; 0 asks for every radio.
    /// </summary>
    public interface IDeviceDiscovery
    {
        List<DeviceInfo> CheckForDevice(int connectionType, string radioId);
        List<DeviceInfo> ListConnectedDevices(int connectionType);
        bool SwitchToPrimaryCodeplugIfNeeded(DeviceInfo deviceInfo);
        bool ValidateCodeplugIndex(DeviceInfo deviceInfo, int codeplugIndex);
        void UpdatePassword(List<AuthenticationInfo> passwords);
        void RemoveDevice(string radioId);
        void ClosePN();
        PresenceNotification RetrievePresenceInfo(PNConnectionInfo pnConnectionInfo);
    }

    /// <summary>
    /// Sessions on one radio. Changes made in a session are deployed when it is closed with
    /// pendingDeploy false, and dropped when it is closed with true.
    /// </summary>
    public interface IDeviceOperation
    {
        ushort OpenSession(DeviceInfo deviceInfo, RadioOperation operation, SessionParameter parameter, bool flag);
        void CloseSession(DeviceInfo deviceInfo, bool pendingDeploy);
        ExtendedDeviceInfo ReadExtendedDeviceInfo(DeviceInfo deviceInfo);
        DeviceInfo ReadDeviceInfo(DeviceInfo deviceInfo);
        PbaObject ReadDevice(DeviceInfo deviceInfo, PbaObject pba);
        PbaObject WriteDevice(DeviceInfo deviceInfo, PbaObject pba, int? userDefersAllowed);
        void UpdateDevice(DeviceInfo deviceInfo, PbaObject pba, int? userDefersAllowed);
        bool ResetPassword(DeviceInfo deviceInfo, byte[] resetBytes);
        bool APRadioReset(DeviceInfo deviceInfo);
        bool SetFWDLConfig(DeviceInfo deviceInfo, ushort talkgroup, string fwVersion);
        void ReadRadioParameters(DeviceInfo deviceInfo, RadioParameterPairs pairs);
    }

    /// <summary>
    /// Boot-parameter service: moves a radio from its boot processor to its application processor.
    /// </summary>
    public interface IBootParameterMntOperation
    {
        bool GetBPAndDebugInfo(DeviceInfo deviceInfo, ref BootDebugInfo bootDebugInfo);
    }
}
