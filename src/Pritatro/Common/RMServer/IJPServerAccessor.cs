/*
 * Declares the calls that fetch and finish a JPJobData job and deal with jobs still running when
 * the service terminates, on top of IExecutorJobService.
 */
using Pritatro.Common.CruncherModel;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.RMServer
{
    public interface IJPServerAccessor: IExecutorJobService
    {
        JPJobData GetJPJob();
        void FinishJPJob(JPJobData jpJobData);
        void HandleRunningJpJobsOnServiceTermination();
    }
}
