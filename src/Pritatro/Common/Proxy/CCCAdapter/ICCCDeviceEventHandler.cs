using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.DeviceDiscovery;

namespace Pritatro.Common.Proxy.CCCAdapter
{
    /// <summary>
    /// Device operation type
    /// </summary>
    public enum CCCDeviceEventType
    {
        /// <summary>
        /// Device attached
        /// </summary>
        DEV_ATTACH = 0,
        /// <summary>
        /// Device Detach
        /// </summary>
        DEV_DETACH,     
        /// <summary>
        /// Device Switch Over
        /// </summary>
        DEV_SWITCH_OVER, 
        /// <summary>
        /// RRP Master lost
        /// </summary>
        RRP_MASTER_LOST,    //RSS+L is running on client, but it has lost connection to RSM. Need to notify UI because most UI control on this machine will fail.
        CCCDeviceDischarge,
        CCCDeviceAttached = DEV_ATTACH,
        Attached = DEV_ATTACH,
        CCCDeviceDetached = DEV_DETACH,
        Detached = DEV_DETACH
    }
        
    /// <summary>
    /// Represents the device event handler interface.
    /// </summary>
    public interface ICCCDeviceEventHandler
    {
        /// <summary>
        /// Callback function for device events
        /// This function is to be implemented by the user
        /// </summary>
        /// <param name="evtArgs">
        /// Device event arguments. (OUT)
        /// </param>
        void OnDeviceEvent(CCCDeviceEventArgs evtArgs);
    }
}
