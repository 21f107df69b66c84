/*
 * Carries a device event's type and the device it concerns. Both references are set once by the
 * constructor and exposed through read-only properties, so every handler given the same instance
 * sees the same pair.
 */
using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Proxy.CCCAdapter
{
    public class CCCDeviceEventArgs : EventArgs
    {
        private CCCDeviceEventType _evtType;
        public CCCDeviceEventType EvtType
        {
            get
            {
                return _evtType;
            }
        }
        
        private DeviceInfo _devInfo;
        public DeviceInfo DevInfo
        {
            get
            {
                return _devInfo;
            }
        }

        public CCCDeviceEventArgs(CCCDeviceEventType evtType, DeviceInfo devInfo)
        {
            this._evtType = evtType;
            this._devInfo = devInfo;
        }
    }
}
