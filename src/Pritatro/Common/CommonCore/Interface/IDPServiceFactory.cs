using System.Collections.Generic;
using Pritatro.Common.CommonEntity;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;

namespace Pritatro.Common.CommonCore.Interface
{
    /// <summary>
    /// DP common service interface
    /// </summary>
    public interface IDPServiceFactory : IServiceFactory
    {
        /// <summary>
        /// Create Device service
        /// </summary>
        IDeviceService CreateDeviceService();

        /// <summary>
        /// Create job executor
        /// </summary>
        /// <param name="workItem">work item</param>
        /// <param name="deviceService">Device Service Handle</param>
        /// <returns>IJobExecutor instance</returns>
        IJobExecutor CreateJobExecutor(IWorkObject workItem, IDeviceService deviceService);
    }

    /// <summary>
    /// 一个设备操作的完整会话
    /// </summary>
    public interface IDeviceOperationService : System.IDisposable
    {
        /// <summary>
        /// 获取操作类型
        /// </summary>
        RadioOperation RadioOperation
        {
            // The operation this session was created for; the per-call opType arguments below are
            // passed separately.
            get;
        }

        /// <summary>
        /// 获取会话编号
        /// </summary>
        string GetSessionID();

        /// <summary>
        /// 读取设备的扩展属性，针对APX8000/XTS/APX8000H
        /// </summary>
        /// <param name="opType">Radio operation</param>
        /// <returns>扩展设备属性</returns>
        ExtendedDeviceInfo ReadExtendedDeviceInfoWithRetry(int tryTimes, RadioOperation opType);

        /// <param name="opType">Radio operation</param>
        DeviceInfo ReadDeviceInfoWithRetry(int tryTimes, RadioOperation opType);

        /// <summary>
        /// 读取设备的通用方法，需要指定对PBA的哪些项目进行读取
        /// </summary>
        /// <param name="pba">PBA Object</param>
        /// <param name="opType">Radio operation</param>
        /// <param name="pendingDeploy">Pending deploy flag</param>
        /// <returns>PBA Object</returns>
        PbaObject ReadDevice(PbaObject pba, RadioOperation opType, bool pendingDeploy);

        /// <summary>
        /// Generic method to write the device, the PBA specifies which items are written
        /// </summary>
        /// <param name="pba">PBA Object</param>
        /// <param name="opType">Radio operation</param>
        /// <param name="pendingDeploy">是否Pend Deploy</param>
        /// <param name="userDefersAllowed">User Defers Allowed</param>
        /// <returns>PBA Object</returns>
        PbaObject WriteDevice(PbaObject pba, RadioOperation opType, bool pendingDeploy, int? userDefersAllowed = null);

        /// <summary>
        /// 升级设备的固件
        /// </summary>
        /// <param name="pba">PBA Object</param>
        /// <param name="opType">Radio operation</param>
        /// <param name="pendingDeploy">Pending deploy flag</param>
        /// <param name="userDefersAllowed">User Defers Allowed</param>
        void UpdateFw(PbaObject pba, RadioOperation opType, bool pendingDeploy, int? userDefersAllowed = null);

        /// <summary>
        /// DeviceInfo will get rollbacked to the previous one
        /// </summary>
        void RollbackDeviceChange();
        /// <summary>
        /// Try to reconnect/recreate the session
        /// </summary>
        /// <param name="operation">The operation</param>
        /// <param name="pendingDeploy">whether pending deploy</param>
        void RecreateSession(RadioOperation operation, bool pendingDeploy);

        /// <param name="opType">Radio operation</param>
        /// <param name="talkgroup">Talkgroup</param>
        /// <param name="fwVersion">Fw version</param>
        bool SetDeviceForFWDL(RadioOperation opType, ushort talkgroup, string fwVersion);
        
        /// <param name="resetBytes">Reset Bytes</param>
        void ResetPassword(byte[] resetBytes);

        /// <summary>
        /// Reset Ap Password
        /// </summary>
        /// <returns>true if success, other wise return false</returns>
        bool ResetApDevice();
    }

    /// <summary>
    /// 设备服务接口
    /// </summary>
    public interface IDeviceService
    {
        /// <summary>
        /// 结束整个设备服务
        /// </summary>
        void Stop();

        /// <summary>
        /// 根据设备种类创建一个会话，不要频繁的创建和删除
        /// </summary>
        /// <param name="devInfo">Device info</param>
        /// <param name="opEvtHandler">Operation event handler</param>
        /// <param name="opType">operation type</param>
        /// <param name="retryTimes">retry times</param>
        /// <param name="para">session parameter</param>
        /// <param name="pendingDeploy">aim to distinguish deploy option, pendingDeploy or update now</param>
        IDeviceOperationService CreateOperationService(DeviceInfo devInfo,
            IOperationEventHandler opEvtHandler, RadioOperation opType, int retryTimes, SessionParameter para, bool pendingDeploy);

        /// <summary>
        /// Get the basic information of a device
        /// </summary>
        /// <param name="connType">通信方式</param>
        /// <param name="radioId">设备ID（序列号或者IP）</param>
        /// <returns>设备的基本信息</returns>
        DeviceInfo GetDeviceInfo(ConnectionMethod connType, string radioId);

        /// <summary>
        /// Get device list
        /// </summary>
        /// <param name="connType">连接类型</param>
        /// <returns>连接设备的基本信息列表</returns>
        List<DeviceInfo> GetDeviceList(ConnectionMethod connType);

        /// <summary>
        /// Get Unicode serial number
        /// </summary>
        /// <param name="devInfo">连接设备的基本信息</param>
        /// <returns>Unicode serial number</returns>
        string GetUnicodeSerialNumber(DeviceInfo devInfo);

        /// <summary>
        /// Update passwords
        /// </summary>
        /// <param name="psw">Passwords</param>
        void UpdatePassword(List<AuthenticationInfo> psw);

        /// <summary>
        /// Remove the device from the list
        /// </summary>
        /// <param name="radioId">Radio ID</param>
        void RemoveDevice(string radioId);

        /// <summary>
        /// List connected network gateways
        /// </summary>
        /// <returns>Connected gateways list information</returns>
        List<ARSServerList> ListPNServers();

        /// <summary>
        /// Closes the PN gateway connection, so later PN calls should first check IsPNAvailable.
        /// </summary>
        void ClosePN();

        /// <summary>
        /// 网络设备IP地址有效并且可以ping通
        /// </summary>
        /// <param name="ipAddress">IP address</param>
        /// <returns>是否正确</returns>
        bool IsIPAddressValidAndPingable(string ipAddress);

        /// <summary>
        /// Check if the talktarget device is connected to the PN gateway with connected status
        /// </summary>
        /// <param name="pnAlias">alias of the target PN</param>
        /// <param name="radioId">Talktarget device Radio ID</param>
        /// <param name="ipAddress">IP address of the talktarget device</param>
        /// <returns>是否可访问</returns>
        bool IsRadioPresent(string pnAlias, string radioId, out string ipAddress);

        /// <summary>
        /// Check if the PN instance is present
        /// </summary>
        /// <param name="astroPnAlias">alianame of the PN instance</param>
        /// <param name="radioId">Radio Id</param>
        /// <returns>是否可用</returns>
        bool IsPNAvailable(string astroPnAlias = "", string radioId = "101");

       
        /// <summary>
        /// Lists devices currently connected over the given connection type.
        /// </summary>
        List<DeviceInfo> ListConnectedDevices(ConnectionType connectionType);

        /// <summary>
        /// Reads theRead radio parameters to be sent back to client
        /// </summary>
        /// <param name="connectionType">connection type (USB,ip,SN)</param>
        /// <param name="serialNumber">device serial number or IP</param>
        /// <returns>serial number</returns>
        RadioParameterPairs ReadRadioParameters(ConnectionType connectionType, string serialNumber);

        /// <summary>
        ///  Check if GDG instance is available at CPS server.
        /// </summary>
        bool IsGDGAvailable(string astroGdgAlias = "");

        /// <summary>
        ///  Check if PM instance is available at CPS server.
        /// </summary>
        /// <param name="astroGdgAlias">astroGdgAlias </param>
        /// <returns>true if pm is available,else false</returns>
        bool IsPMAvailable(string astroGdgAlias = "");

        /// <param name="deviceInfo">Device info</param>
        void ChangeFromBpToAp(DeviceInfo deviceInfo);

        /// <param name="deviceInfo">Device info</param>
        bool SwitchToPrimaryCodeplugIfNeeded(DeviceInfo deviceInfo);

        /// <param name="deviceInfo">Device info</param>
        /// <param name="index">index</param>
        /// <returns>is valid</returns>
        bool ValidateCodeplugIndex(DeviceInfo deviceInfo, int index);
    }
}
