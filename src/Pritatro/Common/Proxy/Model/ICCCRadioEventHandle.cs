/*
 * Settable handler slots for wired and wireless connect and disconnect events, which carry
 * CCCRadioEventInfo, and for wireless switch-over events, which carry the derived switch-over
 * data.
 */
using System;
using Pritatro.Common.Proxy.Model;

namespace Pritatro.Common.Proxy.Model
{
    public interface ICCCRadioEventHandle
    {
        EventHandler<CCCRadioEventInfo> WiredDeviceConnected { get; set; }
        EventHandler<CCCRadioEventInfo> WiredDeviceDisconnected { get; set; }
        EventHandler<CCCRadioEventInfo> WirelessDeviceConnected { get; set; }
        EventHandler<CCCRadioEventInfo> WirelessDeviceDisconnected { get; set; }
        EventHandler<CCCSwithOverEventInfo> WirelessSwitchOver { get; set; }
    }
}
