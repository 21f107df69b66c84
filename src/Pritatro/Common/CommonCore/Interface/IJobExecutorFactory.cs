using Pritatro.Common.CommonEntity;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.CommonCore.Interface
{
    /// <summary>
    /// Contract for Job Executor Factory - creates specific job executors 
    /// </summary>
    public interface IJobExecutorFactory
    {
        /// <summary>
        /// Create instance for job executor.
        /// </summary>
        /// <param name="workObj">work Item</param>
        /// <param name="deviceService">device service</param>
        /// <returns>job executor instance</returns>
        IJobExecutor Create(IWorkObject workObj, IDeviceService deviceService);
    }
}
