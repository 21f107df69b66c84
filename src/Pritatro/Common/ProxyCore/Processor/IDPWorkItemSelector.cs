/*
 * Defines TaskHandler, the callback that receives a work object, a device operation service, and
 * one task.
 */
using Pritatro.Common.Proxy.Model;

namespace Pritatro.Common.ProxyCore.Processor
{
    public delegate void TaskHandler(ProxyWorkObject workObj, Pritatro.Common.CommonCore.Interface.IDeviceOperationService opService, ProxyWorkObject.TaskContent task);

}
