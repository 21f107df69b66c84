/*
 * Keeps the shared list of active work items and decides which of them the dispatcher may run. It
 * uses JPWorkResource for two counted slots: an active slot taken on add, and an executing slot
 * taken when an Execution-stage item is handed out. Items move through WorkListItemStatus: Waiting
 * to Executing in GetWorkItemListToDispatcher, back to Waiting in PushAWorkItemToWaiting, and
 * toward Cancel through StopJob. Every list access happens under one lock, and adds, removals and
 * returns to waiting signal Globals.executeResourceEvent. RemoveWorkItem hands back both slots,
 * and a second call for the same item throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Cruncher.Model;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Executor.CommonUtility;

namespace Pritatro.Common.CruncherCore
{
    public class JPWorkItemManager : IJPWorkItemManager
    {
        /// <summary>
        /// Holds items that passed AddWorkItem and have not yet been removed. Derived classes can
        /// reach it directly, but all code here touches it only under _criticalSection.
        /// </summary>
        protected List<IWorkObject> _activeWorkList;
        private readonly object _criticalSection;
        /// <summary>
        /// Holds the slot counters shared by all items. Its methods are called while
        /// _criticalSection is held, except HasFreeResourcesForJobPolling, so the lock order is
        /// this lock first, then the resource lock.
        /// </summary>
        private readonly JPWorkResource _JPResource;

        public JPWorkItemManager(Common.CommonConfigFiles.AppConfiguration appConfiguration)
        {
            _criticalSection = new object();
            _activeWorkList = new List<IWorkObject>();
            _JPResource = new JPWorkResource(appConfiguration);
        }

        #region IWorkItemManager

        /// <summary>
        /// Returns true when the item joins the list. It returns false, changing nothing, for a
        /// duplicate JobUuid or when no active slot is left. Input that is not a
        /// CruncherWorkObject, including null, throws.
        /// </summary>
        public bool AddWorkItem(IWorkObject workObj)
        {
            var item = workObj as CruncherWorkObject;
            if (item == null)
            {
                throw new CommonException(CommonErrorCode.InternalError, "null work object in add work item");
            }

            lock (_criticalSection)
            {
                // The duplicate check and the add share one lock, so two concurrent adds of the
                // same job cannot both pass.
                if (IsDupItem(item))
                {
                    return false;
                }

                // Upload-stage items skip the slot check entirely, so they are accepted even when
                // every active slot is taken.
                if (item.WorkStatus == WorkStatus.Uploading)
                {
                    // A result restored from the cache file carries the slot flags it had when it
                    // was written; it holds no slot here.
                    item.WorkingResource = false;
                    item.ExecutingResource = false;
                    _activeWorkList.Add(item);
                    Globals.executeResourceEvent.Set();
                    return true;
                }

                // Takes one active slot and sets WorkingResource. With ConcurrentJobs 2 there are
                // 4 slots, so the fifth non-upload add returns false until a removal.
                if (_JPResource.GetWorkResource(item))
                {
                    _activeWorkList.Add(workObj);
                    Globals.executeResourceEvent.Set();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns both slots the item may hold. Each release counts back only when the item's flag
        /// is set, so an item that never got a slot, such as a restored upload, changes no counter.
        /// </summary>
        public void RemoveWorkItem(IWorkObject workObj)
        {
            if (!(workObj is CruncherWorkObject))
            {
                throw new CommonException(CommonErrorCode.InternalError, "null work object in remove work item");
            }

            lock (_criticalSection)
            {
                // An item already removed, or never added, throws here instead of releasing slots
                // a second time.
                if (!_activeWorkList.Contains(workObj))
                {
                    throw new CommonException(CommonErrorCode.InternalError,
                        "Work object not found remove work item");
                }
                _activeWorkList.Remove(workObj);
                _JPResource.ReleaseWorkResource(workObj);
                _JPResource.ReleaseExecutingResource(workObj);
            }
            // Signalled after leaving the lock because a freed slot may let a waiting item run.
            Globals.executeResourceEvent.Set();
        }

        /// <summary>
        /// Builds the list the caller should act on now: every Cancel item, plus Waiting items that
        /// are marked Executing here. A Waiting Execution-stage item also needs a free executing
        /// slot; without one it stays Waiting and is tried again on the next call. Cancel items are
        /// returned on each call until they are removed.
        /// </summary>
        public List<IWorkObject> GetWorkItemListToDispatcher()
        {
            var executeList = new List<IWorkObject>();
            lock (_criticalSection)
            {
                foreach (var workObj in _activeWorkList)
                {
                    if (workObj.WorkListItemStatus == WorkListItemStatus.Cancel)
                    {
                        executeList.Add(workObj);
                    }
                    else if (workObj.WorkListItemStatus == WorkListItemStatus.Waiting)
                    {
                        if (workObj.WorkStatus == WorkStatus.Execution)
                        {
                            if (_JPResource.GetExecutiongResource(workObj))
                            {
                                workObj.WorkListItemStatus = WorkListItemStatus.Executing;
                                executeList.Add(workObj);
                            }
                        }
                        else
                        {
                            // Download and Upload stages run without an executing slot.
                            workObj.WorkListItemStatus = WorkListItemStatus.Executing;
                            executeList.Add(workObj);
                        }
                    }
                }
            }
            return executeList;
        }

        /// <summary>
        /// Called when an item stops running a stage. Executing goes back to Waiting, and
        /// Cancelling becomes Cancel so the next dispatcher pass returns it. Items not in the list
        /// throw.
        /// </summary>
        public void PushAWorkItemToWaiting(IWorkObject workObj)
        {
            var item = workObj as CruncherWorkObject;
            if (item == null)
            {
                throw new CommonException(CommonErrorCode.InternalError, "null work object in pushing work to waiting");
            }

            lock (_criticalSection)
            {
                if (!_activeWorkList.Contains(item))
                {
                    throw new CommonException(CommonErrorCode.InternalError,
                        "work object not found in push to waiting");
                }
                if (item.WorkListItemStatus == WorkListItemStatus.Executing)
                {
                    item.WorkListItemStatus = WorkListItemStatus.Waiting;
                }
                if (item.WorkListItemStatus == WorkListItemStatus.Cancelling)
                {
                    item.WorkListItemStatus = WorkListItemStatus.Cancel;
                }
                // Runs for every state, since ReleaseExecutingResource leaves the count alone when
                // the item holds no executing slot.
                _JPResource.ReleaseExecutingResource(item);
            }
            Globals.executeResourceEvent.Set();
        }

        /// <summary>
        /// Deletes the job's cached upload file, then marks each matching list item: a running one
        /// becomes Cancelling and a waiting one becomes Cancel. The list and the slot counts are
        /// left unchanged here.
        /// </summary>
        public void StopJob(string JobUuid, ClientEventType clientEventType)
        {
            // Runs before the lock is taken, so file I/O does not hold up other users of the list.
            RemoveJobInCacheFile(JobUuid);

            lock (_criticalSection)
            {
                foreach (var CurWorkObj in _activeWorkList)
                {
                    if (!string.IsNullOrEmpty(CurWorkObj.JobUuid) && CurWorkObj.JobUuid == JobUuid)
                    {
                        if (CurWorkObj.WorkListItemStatus == WorkListItemStatus.Executing)
                        {
                            CurWorkObj.WorkListItemStatus = WorkListItemStatus.Cancelling;
                        }
                        if (CurWorkObj.WorkListItemStatus == WorkListItemStatus.Waiting)
                        {
                            CurWorkObj.WorkListItemStatus = WorkListItemStatus.Cancel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new list built under the lock, so the caller can iterate it while the list
        /// changes. The item objects themselves are shared, not copied.
        /// </summary>
        public List<IWorkObject> ListWaitingWorkItemsOfStatus(WorkStatus status)
        {
            List<IWorkObject> itemList = null;
            lock (_criticalSection)
            {
                itemList =
                    _activeWorkList.Where(wi => wi.WorkStatus == status && wi.WorkListItemStatus == WorkListItemStatus.Waiting)
                        .ToList();
            }
            return itemList;
        }

        /// <summary>
        /// True while at least one active slot is free; the count is read without this class's
        /// lock.
        /// </summary>
        public bool HasFreeResourcesForJobPolling()
        {
            return _JPResource.HasFreeResourcesForJobPolling();
        }

        #endregion

        #region IJPWorkItemManager

        /// <summary>
        /// Remove the cached upload file of the job in uploadRetryCruncherCacheFiles dir
        /// </summary>
        protected void RemoveJobInCacheFile(string jobUuId)
        {
            var proxyFolderPath = Path.Combine(EnvironmentHelper.CruncherFolder,
                "uploadRetryCruncherCacheFiles",
                jobUuId + ".ccp");

            // Drops the entry from CacheUploadFileList before deleting the file itself; a file
            // that does not exist is skipped.
            CacheUploadFileList.RemoveUploadCacheFile(proxyFolderPath);

            if (File.Exists(proxyFolderPath))
            {
                File.Delete(proxyFolderPath);
            }
        }

        /// <summary>
        /// Matches only on a non-empty JobUuid, so items without one never count as duplicates.
        /// Input that is not a CruncherWorkObject returns false. Callers here hold
        /// _criticalSection.
        /// </summary>
        protected bool IsDupItem(IWorkObject workObj)
        {
            var cruncherWorkObj = workObj as CruncherWorkObject;
            if (cruncherWorkObj == null)
            {
                return false;
            }

            foreach (var wi in _activeWorkList)
            {
                if (!string.IsNullOrEmpty(wi.JobUuid) && wi.JobUuid == cruncherWorkObj.JobUuid)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        public List<Tuple<IWorkObject,DateTime>> GetActiveItemListToDispatcher()
        {
            return null;
        }

        public void AddExecutingWiFiWorkItemToActiveJobList(IWorkObject item, DateTime timer)
        {
            throw new NotImplementedException();
        }

        public bool VerifyIfTimeoutExpired(Tuple<IWorkObject, DateTime> tuple, List<Tuple<IWorkObject, DateTime>> itemsToRemove, DateTime expired)
        {
            throw new NotImplementedException();
        }
    }
}
