using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.ProxyCore
{
    /// <summary>
    /// CreateOperationService as the firmware-download code calls it, without pendingDeploy:
    /// the session's changes are deployed when it closes.
    /// </summary>
    public static class DeviceServiceExtensions
    {
        public static IDeviceOperationService CreateOperationService(this IDeviceService deviceService, DeviceInfo devInfo,
            IOperationEventHandler opEvtHandler, RadioOperation opType, int retryTimes, SessionParameter para)
        {
            return deviceService.CreateOperationService(devInfo, opEvtHandler, opType, retryTimes, para, false);
        }
    }
}
