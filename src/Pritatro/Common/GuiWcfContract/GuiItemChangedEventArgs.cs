/*
 * Packs one change notification for GUI clients. Each constructor fills one payload and sets
 * CallbackType, so the receiver knows which property to read. Only the work-item constructor sets
 * GuiInfoList, and only the master one sets MasterStatusInfo. Payloads a constructor does not set
 * stay at their defaults, null or false.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Pritatro.Common.GuiWcfContract
{
    [DataContract]
    public class GuiItemChangedEventArgs:EventArgs
    {
        public GuiItemChangedEventArgs(List<GuiStatusInfo> guiItemsInfo, bool rmServerStatus, AppConfiguration appConfiguration)
        {
            this.GuiInfoList = guiItemsInfo;
            // A local-machine host in offline mode always reports the server as disconnected. For
            // example, rmServerStatus true with OfflineMode true and LOCALMACHINE stores false.
            // appConfiguration must not be null.
            if (appConfiguration.ServerHostType == ServerHostType.LOCALMACHINE && appConfiguration.OfflineMode)
            {
                RMServerConnected = false;
            }
            else
            {
                RMServerConnected = rmServerStatus;
            }
            CallbackType = MonitorCallbackType.WORKITEM;
        }

        public GuiItemChangedEventArgs(bool status)
        {
            this.RMServerConnected = status;
            CallbackType = MonitorCallbackType.RMSERVERSTATUS;
        }

        public GuiItemChangedEventArgs(MasterStatusInfo leMasterStatusInfo)
        {
            CallbackType = MonitorCallbackType.LEMASTERSTATUS;
            this.MasterStatusInfo = leMasterStatusInfo;
        }

        /// <summary>
        /// The setters are private, but the data contract serializer can still fill them on the
        /// receiving side.
        /// </summary>
        [DataMember]
        public List<GuiStatusInfo> GuiInfoList
        {
            get;
            private set;
        }

        [DataMember]
        public bool RMServerConnected
        {
            get;
            private set;
        }

        [DataMember]
        public MonitorCallbackType CallbackType
        {
            get;
            private set;
        }

        [DataMember]
        public MasterStatusInfo MasterStatusInfo
        {
            get;
            private set;
        }        
    }
}
