/*
 * Event data naming a radio by id, serial number and unique address, plus how it is connected; the
 * parameterless constructor leaves the strings null.
 */
using Pritatro.CommonCPS.Server.CommonDBConstants;
using System;

namespace Pritatro.Common.Proxy.Model
{
    public class CCCRadioEventInfo : EventArgs
    {
        public string SerialNumber { get; set; } = null;
        public string RadioID { get; set; } = null;
        public string UniqueAddress { get; set; } = null;

        public ConnectionMethod DeviceConnectionType { get; set; }

        public CCCRadioEventInfo()
        {
        }

        /// <summary>
        /// Stores the arguments unchanged, with no trimming or null checks.
        /// </summary>
        public CCCRadioEventInfo(string radioId, string serialNumber, string uniqueAddr, ConnectionMethod type)
        {
            this.RadioID = radioId;
            this.SerialNumber = serialNumber;
            this.UniqueAddress = uniqueAddr;
            this.DeviceConnectionType = type;
        }
    }
}
