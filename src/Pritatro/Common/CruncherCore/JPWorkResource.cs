/*
 * Counts two kinds of slots for cruncher work items under its own lock: active slots, at
 * ConcurrentJobs times two, and executing slots, at ConcurrentJobs. A Get call takes one slot when
 * its count is above zero and sets the matching flag on the work object. The Release call returns
 * the slot only if that flag is set, then clears it, so each taken slot comes back once. Any
 * argument that is not a CruncherWorkObject throws CommonException.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Cruncher.Model;
using Pritatro.Common.CustomException;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.CruncherCore
{
    internal class JPWorkResource : IWorkResource
    {
        /// <summary>
        /// Free executing slots; for example, ConcurrentJobs 3 starts this at 3 and the active
        /// count at 6.
        /// </summary>
        private int _executingCount;
        private int _maxActiveWorkItem;
        private readonly object _criticalSection;

        public JPWorkResource(AppConfiguration appConfiguration)
        {
            // A ConcurrentJobs of zero or less leaves both counts non-positive, so every Get call
            // returns false.
            _executingCount = appConfiguration.ConcurrentJobs;
            _maxActiveWorkItem = appConfiguration.ConcurrentJobs*2;
            _criticalSection = new object();
        }

        #region IWorkResource

        public bool GetWorkResource(IWorkObject workObj)
        {
            var job = workObj as CruncherWorkObject;
            if (job == null)
            {
                throw new CommonException(CommonErrorCode.InternalError, "Null work item found in get resource");
            }

            lock (_criticalSection)
            {
                if (_maxActiveWorkItem > 0)
                {
                    job.WorkingResource = true;
                    _maxActiveWorkItem--;
                    return true;
                }
            }
            return false;
        }

        public void ReleaseWorkResource(IWorkObject workObj)
        {
            var job = workObj as CruncherWorkObject;
            if (job == null)
            {
                throw new CommonException(CommonErrorCode.InternalError, "Null work item found in release resource");
            }

            lock (_criticalSection)
            {
                // The flag check means a second release, or a release for an item that never got a
                // slot, leaves the count unchanged.
                if (job.WorkingResource)
                {
                    _maxActiveWorkItem++;
                    job.WorkingResource = false;
                }
            }
        }

        public bool GetExecutiongResource(IWorkObject workObj)
        {
            var job = workObj as CruncherWorkObject;
            if (job == null)
            {
                throw new CommonException(CommonErrorCode.InternalError, "Null work item found in get executing resource");
            }

            lock (_criticalSection)
            {
                if (_executingCount > 0)
                {
                    job.ExecutingResource = true;
                    _executingCount--;
                    return true;
                }
            }
            return false;
        }

        public void ReleaseExecutingResource(IWorkObject workObj)
        {
            var job = workObj as CruncherWorkObject;
            if (job == null)
            {
                throw new CommonException(CommonErrorCode.InternalError,
                    "Null work item found in release executing resource");
            }

            lock (_criticalSection)
            {
                if (job.ExecutingResource)
                {
                    _executingCount++;
                    job.ExecutingResource = false;
                }
            }
        }

        /// <summary>
        /// Reports only whether an active slot is free and takes none, so a later GetWorkResource
        /// can still fail.
        /// </summary>
        public bool HasFreeResourcesForJobPolling()
        {
            lock (_criticalSection)
            {
                if (_maxActiveWorkItem > 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
