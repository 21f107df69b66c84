/*
 * Types behind GuiItemChangedEventArgs: the callback kind enum, plus MasterStatusInfo, which pairs
 * a MasterStatus with SystemInfo. MasterStatusInfo carries both [Serializable] and [DataContract]
 * markings.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.CommonCPS.Server;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Pritatro.Common.GuiWcfContract
{
    /// <summary>
    /// Chooses the filled payload: WORKITEM uses GuiInfoList and RMServerConnected, RMSERVERSTATUS
    /// uses only RMServerConnected, and LEMASTERSTATUS uses MasterStatusInfo.
    /// </summary>
    public enum MonitorCallbackType
    {
        WORKITEM,
        RMSERVERSTATUS,
        LEMASTERSTATUS
    }

    public enum MasterStatus
    {
        NotEnabled,
        NA,
        Connecting,
        Connected,
        Failed,
        NotAvailable,
        Lost
    }

    [Serializable]
    [DataContract]
    public class MasterStatusInfo
    {
        private SystemInfo _masterInfo;
        private MasterStatus _masterStatus;

        /// <summary>
        /// Has no parameterless constructor; the data contract serializer creates instances without
        /// running any constructor.
        /// </summary>
        public MasterStatusInfo(MasterStatus status, SystemInfo sysInfo)
        {
            _masterStatus = status;
            _masterInfo = sysInfo;
        }

        [DataMember]
        public SystemInfo MasterInfo
        {
            get 
            { 
                return _masterInfo; 
            }
            set 
            {
                _masterInfo = value;
            }
        }

        [DataMember]
        public MasterStatus MasterStatus
        {
            get 
            { 
                return _masterStatus; 
            }
            set
            {
                _masterStatus = value;
            }
        }
    }
}
