/*
 * Identifies a device by an Id string together with the kind of ID it holds.
 */
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.CommonCore.Interface
{
    public class DeviceUniqueKey
    {
        public DeviceIDType IdType { get; set; }

        public string Id { get; set; }

    }
}
