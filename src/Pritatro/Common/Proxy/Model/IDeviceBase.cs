/*
 * Contract for a radio device: identity strings, alias, connection type, status, attachment flag
 * and a count of the work items linked to it.
 */
using Pritatro.Common.CommonEntity;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.Proxy.Model
{
    public interface IDeviceBase
    {
        RadioIdentific RadioIdentific { get; set; }
        string SerialNumber { get; }
        string DeviceID { get; }
        string RadioID { get; }
        string LogicID { get; }
        string DeviceAlias { get; set; }

        ConnectionMethod ConnectionType { get; set; }
        DeviceStatus RadioStatus { get; set; }
        bool IsAttached { get; set; }

         /// <summary>
         /// The count is read here and changed only through the two methods below.
         /// </summary>
         int LinkedWorkItemCount { get; }
        void IncreaseLinkedWorkItemCount();
        void DecreaseLinkedWorkItemCount();

    }
}
