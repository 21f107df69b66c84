/*
 * Pairs a radio operation with a pending-deploy flag; executors register one of these per task
 * type.
 */
using Pritatro.Common.Communication.CommonUtil;
namespace Pritatro.Common.ProxyCore.Processor
{
  public sealed class DeviceOperationParameters
  {
    public RadioOperation OpType;
    public bool PendingDeploy;

    public DeviceOperationParameters(RadioOperation opType, bool pendingDeploy)
    {
      this.OpType = opType;
      this.PendingDeploy = pendingDeploy;
    }
  }
}
