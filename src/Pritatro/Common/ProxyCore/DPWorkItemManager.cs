/*
 * Tracks device work items through buffered, active, dispatching and pending collections, all
 * guarded by one lock. New items enter through AddWorkItem according to their WorkStatus. Each
 * item either takes a work resource from DPWorkResource and becomes active and dispatchable, or
 * waits in the buffer under its device key. The dispatcher polls GetWorkItemListToDispatcher,
 * which hands out aborted and ready items, marks ready ones executing and promotes one buffered
 * item per call when a work resource is free. Executing items come back through
 * PushAWorkItemToWaiting, can be parked for user confirmation and later released, and leave
 * through RemoveWorkItem, which gives back both resources. StopJob and
 * AbortQueuedWorkItemsOfDevice mark matching items so that the dispatcher ends them, and job
 * pacing is kept separately as a UTC start time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Linq;
using System.Globalization;
using Autofac;

using Pritatro.CommonCPS.Server.CommonDBConstants;

using Pritatro.Common.CommonLog;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.UIController;
using Pritatro.Common.CustomException;

using Pritatro.Executor.CommonUtility;

namespace Pritatro.Common.ProxyCore
{
    /// <summary>
    /// Serves both work-item manager interfaces from the same collections and lock, so a caller
    /// through either interface sees one shared state.
    /// </summary>
    public class DPWorkItemManager : IDPWorkItemManager, Pritatro.DPCommon.CommonCoreInterface.IWorkItemManager
    {
        /// <summary>
        /// Buffered items by device key: those waiting for a work resource and those parked as not
        /// ready to work. An entry leaves when it is promoted (CleanItemsFromBuffer), replaced
        /// (ReplaceItemInBuffer) or dropped by StopJob.
        /// </summary>
        protected Dictionary<DeviceUniqueKey, IWorkObject> _bufferWorkDic;

        /// <summary>
        /// Buffered items that are ready to work, in arrival order; GetWorkItemListToDispatcher
        /// promotes only the head, at most one per call.
        /// </summary>
        protected DPWorkItemList<IWorkObject> _bufferReadyWorkList;

        /// <summary>
        /// Buffered items not yet ready to work; SetPNWorkItemToReady moves one to the ready list,
        /// and AddWorkItemForQuery can promote one when a query arrives for its device.
        /// </summary>
        protected List<IWorkObject> _bufferPNWorkList;

        /// <summary>
        /// Items that hold a work resource, one per device key; an item stays here from admission
        /// until RemoveWorkItem, also while it sits in the pending list.
        /// </summary>
        protected Dictionary<DeviceUniqueKey, IWorkObject> _activeWorkDic;

        /// <summary>
        /// Items taken out of dispatch to wait for the user's confirmation; they keep their active
        /// entry and return to dispatch through ConfirmWorkItem, ResumePendingWorks,
        /// MarkPendingWorkItemToDeleted or AbortQueuedWorkItemsOfDevice.
        /// </summary>
        protected List<IWorkObject> _pendingWorkList;

        /// <summary>
        /// Items the dispatcher sees; their WorkListItemStatus (READY, EXECUTING, CANCELING,
        /// ABORTED, REMOVING) decides what GetWorkItemListToDispatcher hands out.
        /// </summary>
        protected DPWorkItemList<IWorkObject> _dispatchingWorkList;

        /// <summary>
        /// Grants and takes back two kinds of resource: a work resource that admits an item to the
        /// active set, and an executing resource that processing work holds while it runs.
        /// </summary>
        protected DPWorkResource _dpWorkResource;

        public static readonly uint MinRadioID = 1;

        public static readonly uint MaxRadioID = 0xFFFCDF;

        private IDeviceService _devService;

        /// <summary>
        /// Pacing interval in minutes, from configuration; zero or less turns pacing off, because
        /// ReSetJobPacingStartTime then leaves the start time alone.
        /// </summary>
        private int jobPacing;
        /// <summary>
        /// UTC instant before which WaitJobPacingTime blocks; it starts at DateTime.MinValue, so
        /// there is no wait until the first reset.
        /// </summary>
        private DateTime jobPacingStartTime;

        /// <summary>
        /// One lock for every collection above; methods that call each other while holding it rely
        /// on Monitor locks being reentrant.
        /// </summary>
        private object _criticalSection;

        /// <summary>
        /// Dock items recorded with the local time they were added; guarded by a lock on the list
        /// itself, and the only nesting is RemoveWorkItem taking it inside _criticalSection.
        /// </summary>
        private List<Tuple<IWorkObject, DateTime>> _activejobList;

        private readonly Lazy<IOfflineJobFileRepository> _offlineJobFileRepository;

        private readonly Lazy<Service.DPWorkItemFactory> _dpWorkItemFactory;

        private readonly GUIManager _guiManager;

        private readonly Pritatro.Common.CommonConfigFiles.AppConfiguration _appConfiguration;

        private readonly Pritatro.Common.CommonLog.ICommonLog _logger;

        public void WaitJobPacingTime()
        {
            // Blocks the calling thread, without taking the lock, in whole seconds. Example: with
            // 2.7 s left it sleeps 2 s; with 0.7 s left the cast gives 0, so Sleep(0) repeats
            // until the instant passes.
            while (jobPacingStartTime.Subtract(DateTime.UtcNow).TotalSeconds > 0)
            {
                Thread.Sleep(new TimeSpan(0, 0, (int)this.jobPacingStartTime.Subtract(DateTime.UtcNow).TotalSeconds));
            }
        }

        public void ReSetJobPacingStartTime(DateTime time)
        {
            // With jobPacing 5 and a time t, the next job may start at t (converted to UTC) plus 5
            // minutes; ToUniversalTime treats a time of Unspecified kind as local.
            if (jobPacing > 0)
            {
                jobPacingStartTime = time.ToUniversalTime().Add(new TimeSpan(0, jobPacing, 0));
            }
        }

        /// <summary>
        /// Check if there is existing work item for the specified device.
        /// </summary>
        public bool HasWorkItemForDevice(DeviceUniqueKey key)
        {
            lock (_criticalSection)
            {
                // Pending items keep their active entry, so they count here as well; both lookups
                // run under the lock.
                if (_activeWorkDic.ContainsKey(key) || _bufferWorkDic.ContainsKey(key))
                {
                    return true;
                }
            }

            return false;
        }

        public DPWorkItemManager(IDeviceService devService, Lazy<IOfflineJobFileRepository> offlineJobFileRepository,
            Lazy<Service.DPWorkItemFactory> dpWorkItemFactory, GUIClientManager guiClientManager, GUIManager guiManager, Pritatro.Common.CommonConfigFiles.AppConfiguration appConfiguration, Pritatro.Common.CommonLog.ICommonLog logger)
        {
            _devService = devService;
            _offlineJobFileRepository = offlineJobFileRepository;
            _dpWorkItemFactory = dpWorkItemFactory;
            // Both device dictionaries compare keys through DeviceKeyComparer rather than the key
            // type's own equality.
            _activeWorkDic = new Dictionary<DeviceUniqueKey, IWorkObject>(new DeviceKeyComparer());
            _pendingWorkList = new List<IWorkObject>();
            _bufferPNWorkList = new List<IWorkObject>();
            _bufferWorkDic = new Dictionary<DeviceUniqueKey, IWorkObject>(new DeviceKeyComparer());
            // The pacing interval is read once here; later configuration changes are not seen.
            this.jobPacing = appConfiguration.JobPacing;
            this.jobPacingStartTime = DateTime.MinValue;
            _criticalSection = new Object();
            // The resource pool is built from the same configuration and logger as this manager.
            _dpWorkResource = new DPWorkResource(appConfiguration, logger);
            _dispatchingWorkList = new DPWorkItemList<IWorkObject>();
            _bufferReadyWorkList = new DPWorkItemList<IWorkObject>();
            _guiManager = guiManager;
            _appConfiguration = appConfiguration;
            this._activejobList = new List<Tuple<IWorkObject, DateTime>>();
            _logger = logger;
        }

        /// <summary>
        /// Sets nothing: the lock object and every collection keep their default values, so the
        /// other members rely on the first constructor.
        /// </summary>
        public DPWorkItemManager()
        {
        }

        public void PendingWorkItem(IWorkObject workObj)
        {
            ProxyWorkObject workItem = workObj as ProxyWorkObject;
            if (workItem == null)
            {
                throw new CommonException(CommonErrorCode.ErrorFailure, "Null work item found");
            }
            // The key is built before the lock; GetUniqueKey reads only the item.
            DeviceUniqueKey key = GetUniqueKey(workItem, workItem.ConnectionType);
            lock (_criticalSection)
            {
                // Only an admitted item can be pended; an unknown one throws.
                if (!_activeWorkDic.ContainsKey(key))
                {
                    throw new CommonException(CommonErrorCode.ErrorFailure, "Work item not found in active dictionary");
                }

                // Taken out of dispatch so the dispatcher no longer sees it while the user
                // decides; its active entry and any resource it holds stay.
                _dispatchingWorkList.Remove(workItem);
                // The Contains check keeps a second call from listing the item twice; the entry
                // added is the one stored under the key.
                if (!_pendingWorkList.Contains(workItem))
                {
                    _pendingWorkList.Add(_activeWorkDic[key]);
                }
            }
            // The GUI update runs after the lock is released.
            _guiManager.AddNewGUIItem(workItem, GuiStatusInfo.GuiState.PENDING);
        }

        public void ConfirmWorkItem(WorkGUID guiID)
        {
            lock (_criticalSection)
            {
                // Matches on WorkID; the break right after Remove keeps the foreach from moving on
                // over the changed list.
                foreach (IWorkObject wItem in _pendingWorkList)
                {
                    if (wItem.WorkID == guiID)
                    {
                        _pendingWorkList.Remove(wItem);
                        _dispatchingWorkList.Add(wItem);
                        // An item pended while executing goes back to waiting: its executing
                        // resource is released, it becomes READY (downloading work goes through
                        // OnJobQueried) and the dispatcher event is set. The nested lock is
                        // allowed because it is reentrant.
                        if (wItem.WorkListItemStatus == WorkListItemStatus.EXECUTING)
                        {
                            PushAWorkItemToWaiting(wItem);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A radio was detached: its items that wait for dispatch or for the user's confirmation
        /// are aborted, so the dispatcher ends them (the server lock is given back). Items that
        /// run on the radio are left to fail by themselves.
        /// </summary>
        public void AbortQueuedWorkItemsOfDevice(string serialNumber)
        {
            lock (_criticalSection)
            {
                // ToList takes a snapshot because the loop removes from _pendingWorkList; Cast
                // throws if a pending entry is not a ProxyWorkObject.
                foreach (ProxyWorkObject item in _pendingWorkList.Cast<ProxyWorkObject>().Where(i => IsOfDevice(i, serialNumber)).ToList())
                {
                    _pendingWorkList.Remove(item);
                    // The executing resource is released because the item will not run again; the
                    // active entry and work resource stay until RemoveWorkItem.
                    _dpWorkResource.ReleaseExecutingResource(item);
                    item.WorkListItemStatus = WorkListItemStatus.ABORTED;
                    _dispatchingWorkList.Add(item);
                }
                // Items just moved from pending are ABORTED and now in dispatch, so this pass
                // gives them the device-lost error too.
                foreach (ProxyWorkObject item in _dispatchingWorkList.Cast<ProxyWorkObject>().Where(i => IsOfDevice(i, serialNumber)))
                {
                    if (item.WorkListItemStatus == WorkListItemStatus.READY || item.WorkListItemStatus == WorkListItemStatus.ABORTED)
                    {
                        item.IsSucceed = false;
                        item.ErrorCode = CommonErrorCode.OP_DEVICE_LOST;
                        item.WorkListItemStatus = WorkListItemStatus.ABORTED;
                    }
                }
            }
            // Set after the lock is released, so the dispatcher wakes and collects the aborted
            // items.
            Globals.executeResourceEvent.Set();
        }

        private static bool IsOfDevice(ProxyWorkObject item, string serialNumber)
        {
            // The serial comes from DevInfo, else from LinkedDevice; with both missing the value
            // is null, which matches only a null serialNumber.
            return (item.DevInfo?.SerialNumber ?? item.LinkedDevice?.SerialNumber) == serialNumber;
        }

        /// <summary>
        /// Returns every pending item to dispatch. PushAWorkItemToWaiting throws for READY or
        /// ABORTED items, so those are moved without calling it.
        /// </summary>
        public void ResumePendingWorks()
        {
            lock (_criticalSection)
            {
                // Nothing called inside the loop changes _pendingWorkList, so the list is cleared
                // in one step afterwards.
                foreach (IWorkObject wItem in _pendingWorkList)
                {
                    _dispatchingWorkList.Add(wItem);
                    if (wItem.WorkListItemStatus != WorkListItemStatus.READY &&
                        wItem.WorkListItemStatus != WorkListItemStatus.ABORTED)
                    {
                        // Each call sets the dispatcher event once.
                        PushAWorkItemToWaiting(wItem);
                    }
                }
                _pendingWorkList.Clear();
            }
        }

        public bool AddWorkItem(IWorkObject workObj)
        {
            ProxyWorkObject workItem = workObj as ProxyWorkObject;
            bool workItemAdded = false;
            if (workItem == null)
            {
                throw new CommonException(CommonErrorCode.ErrorFailure, "Null work item found");
            }
            _logger.Loging("Start to add work item", LogLevel.Info);
            lock (_criticalSection)
            {
                _logger.Loging("Enter critical section to add work item", LogLevel.Info);
                // Each helper runs under the lock and returns false when the device already has an
                // item where it would clash; unknown states, and PROCESSING items that are not
                // offline jobs, throw.
                switch (workItem.WorkStatus)
                {
                    case WorkStatus.QUERYING:
                        workItemAdded = AddWorkItemForQuery(workItem);
                        break;
                    case WorkStatus.DOWNLOADING:
                        workItemAdded = AddWorkItemForDownload(workItem);
                        break;
                    case WorkStatus.PRIORITIZED:
                        workItemAdded = AddWorkItemFromCache(workItem);
                        break;
                    case WorkStatus.PROCESSING:
                        if (workItem.IsOfflineJob)
                        {
                            workItemAdded = AddWorkItemOfOffline(workItem);
                        }else
                            throw new CommonException(CommonErrorCode.ErrorFailure, "Unsupported work status in adding");

                        break;
                    default:
                        throw new CommonException(CommonErrorCode.ErrorFailure, "Unsupported work status in adding");
                }
            }
            // A refusal is logged after the lock is released.
            if (!workItemAdded)
            {
                _logger.Loging("Add work item failed", LogLevel.Info);
            }

            return workItemAdded;
        }

        private bool AddWorkItemOfOffline(ProxyWorkObject workItem)
        {
            bool returnFlag = false;
            DeviceUniqueKey key = GetUniqueKey(workItem, workItem.ConnectionType);
            // Only the active set is checked here; if the device is buffered and no work resource
            // is free, Dictionary.Add in AddNewReadyWorkItem throws ArgumentException.
            if (_activeWorkDic.ContainsKey(key))
            {
                return returnFlag;
            }

            AddNewReadyWorkItem(key, workItem);
            returnFlag = true;
            // Wakes the offline dispatcher whether the item went active or into the buffer.
            Globals.OfflineJobDispatcher.Set();
            return returnFlag;
        }

        protected bool AddWorkItemForDownload(ProxyWorkObject workItem)
        {
            // A device that already has an active item refuses the download.
            if (HasActiveItemForSameDevice(workItem))
            {
                _logger.Loging("Has same active item from download",LogLevel.Info);
                return false;
            }
            else
            {
                // CleanItemsFromBuffer first drops any buffered entry for the device (when one of
                // the USB-kind connections is supported), then the item is admitted or buffered
                // anew.
                if (workItem.ReadyToWork)
                {
                    CleanItemsFromBuffer(workItem);
                    AddNewReadyWorkItem(GetUniqueKey(workItem, workItem.ConnectionType), workItem);
                }
                else
                {
                    // A not-ready item is parked in the buffer instead, replacing any earlier
                    // entry for the device; both branches report success.
                    ReplaceItemInBuffer(workItem);
                }
                return true;
            }
        }

        public Pritatro.Common.Proxy.Model.ProxyWorkObject AddDPWorkItemForDevice(Pritatro.Common.ProxyCore.Service.WorkItemCreationArgs wiArgs)
        {
            // The factory builds the item from the arguments; exceptions from AddWorkItem pass
            // through, and a refused item gives null.
            var workItem = _dpWorkItemFactory.Value.CreateWorkItemFromDevice(wiArgs);
            var result = this.AddWorkItem(workItem);

            if (result)
            {
                _logger.Loging("Device ID: " + workItem.LinkedDevice.RadioID, LogLevel.Info);
                return workItem;
            }

            return null;
        }

        protected bool AddWorkItemFromCache(ProxyWorkObject workItem)
        {
            DeviceUniqueKey key = GetUniqueKey(workItem, workItem.ConnectionType);

            // The path is ProxyFolder/uploadRetryProxyCacheFiles/<JobUuid>.pcp, the same file
            // RemoveJobInCacheFile deletes, so a job stopped by StopJob is not re-added from
            // cache.
            if (!File.Exists(Path.Combine(EnvironmentHelper.ProxyFolder, uploadRetryProxyCacheFilesPath, workItem.JobUuid + ".pcp")))
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "AddWorkItemFromCache ‘{0}’. Cached file has been removed. Won't add the workItem.", workItem.JobUuid), LogLevel.Info);
                return false;
            }

            // Device busy: both items are logged and the cached one is refused.
            if (HasActiveItemForSameDevice(workItem))
            {
                // The try/catch keeps a missing JobSummary or WorkID from breaking the refusal;
                // any logging error is dropped.
                try
                {
                    ProxyWorkObject active = _activeWorkDic[key] as ProxyWorkObject;
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Has same active item when add item from cache. workItem.JobUuid: {0}, workItem.WorkID.WorkID: {1},  workItem.JobSummary.SerialNumber: {2}",
                        workItem.JobUuid, workItem.WorkID.WorkID, workItem.JobSummary.SerialNumber), LogLevel.Info);
                    if (active != null)
                    {
                        _logger.Loging(string.Format(CultureInfo.InvariantCulture, "The exist Item: ExistWorkItem.JobUuid: {0}, ExistWorkItem.WorkID.WorkID: {1}, .WorkStatus: {2}",
                            active.JobUuid, active.WorkID.WorkID, active.WorkStatus), LogLevel.Info);
                    }
                }
                catch
                {

                }
                return false;
            }
            else
            {
                // A buffered entry for the device refuses the cached item as well, so only a free
                // device takes it.
                if (HasBufferItemForSameDevice(workItem))
                {
                    return false;
                }

                AddNewReadyWorkItem(key, workItem);
            }

            return true;
        }

        protected void ReplaceItemInBuffer(ProxyWorkObject item)
        {
            DeviceUniqueKey key = GetUniqueKey(item, item.ConnectionType);
            ProxyWorkObject active = null;

            // The old entry leaves both the dictionary and the not-ready list before the new item
            // goes in, so Add cannot meet a duplicate key.
            if (_bufferWorkDic.ContainsKey(key))
            {
                active = _bufferWorkDic[key] as ProxyWorkObject;
                if (key.IdType == DeviceIDType.RadioID)
                {
                    _bufferPNWorkList.Remove(active);
                }
                _bufferWorkDic.Remove(key);
            }
            _bufferWorkDic.Add(key, item);
            // The new item goes to the not-ready list; the buffer ready list is not touched here.
            if (key.IdType == DeviceIDType.RadioID)
            {
                _bufferPNWorkList.Add(item);
            }
        }

        protected void CleanItemsFromBuffer(ProxyWorkObject item)
        {
            DeviceUniqueKey key = null;

            //Here is a little bit weird. We need to clear buffered item of bluetooth device. But this block was only executed when radio is connected with usb/dock/wifiusb/bluetooth(TBD)/strictlocalwifi.
            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.USB) ||
                ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.DOCK) ||
                ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.WIFIUSB) ||
                ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.BLUETOOTH) ||
                ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.STRICTLOCALWIFI))
            {
                // The USB key carries the same device id as the item's own key, so one lookup
                // finds the buffered entry whatever connection it came on.
                key = GetUniqueKey(item, ConnectionMethod.USB);
                if (_bufferWorkDic.ContainsKey(key))
                {
                    // The choice follows the item passed in, not the buffered entry: a ready item
                    // removes the entry from the ready list, a not-ready one from the not-ready
                    // list only when Bluetooth is supported; the dictionary entry goes in both
                    // cases.
                    if (item.ReadyToWork)
                    {
                        _bufferReadyWorkList.Remove(_bufferWorkDic[key]);
                    }
                    else if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.BLUETOOTH))
                    {
                        _bufferPNWorkList.Remove(_bufferWorkDic[key]);
                    }
                    _bufferWorkDic.Remove(key);
                }
            }
        }

        protected bool HasBufferItemForSameDevice(ProxyWorkObject item)
        {
            return HasItemForSameDevice(item, WorkListType.BufferList);
        }

        /// <summary>
        /// Selects which dictionary HasItemForSameDevice looks in.
        /// </summary>
        public enum WorkListType { BufferList, ActiveList };
        /// <summary>
        /// Looks up the item's own device key in the chosen dictionary; pending items still count
        /// through their active entry.
        /// </summary>
        protected bool HasItemForSameDevice(ProxyWorkObject item, WorkListType listType)
        {
            DeviceUniqueKey key = GetUniqueKey(item, item.ConnectionType);
            switch (listType)
            {
                case WorkListType.BufferList:
                    if (_bufferWorkDic.ContainsKey(key))
                    {
                        return true;
                    }
                    break;
                case WorkListType.ActiveList:
                    if (_activeWorkDic.ContainsKey(key))
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        protected bool HasActiveItemForSameDevice(ProxyWorkObject item)
        {
            return HasItemForSameDevice(item, WorkListType.ActiveList);
        }

        protected void OnJobQueried(ProxyWorkObject item)
        {
            // Runs for downloading items that return to waiting. If another active item with a job
            // holds the device under the USB key, this item leaves the active set and gives back
            // its resources; otherwise any buffered entry for the device is dropped and the item
            // waits again.
            if (HasActiveWorkItemOnOtherKeyTypes(item))
            {
                RemoveWorkItem(item);
            }
            else
            {
                CleanItemsFromBuffer(item);
                PushToWaiting(item);
            }
        }

        private bool HasJobItem(IWorkObject item)
        {
            // An item counts as having a job when its JobSummary is set; the cast throws
            // InvalidCastException for any other work object type.
            return ((ProxyWorkObject)item).JobSummary != null;
        }

        protected bool HasActiveWorkItemOnOtherKeyTypes(ProxyWorkObject item)
        {
            // The check runs only when at least one USB-kind connection is supported, and only for
            // items that came over some other connection.
            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.BLUETOOTH) ||
                ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.USB) ||
                ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.DOCK) ||
                ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.WIFIUSB) ||
                ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.STRICTLOCALWIFI))
            {
                if (
                    item.ConnectionType != ConnectionMethod.USB &&
                    item.ConnectionType != ConnectionMethod.BLUETOOTH &&
                    item.ConnectionType != ConnectionMethod.DOCK &&
                    item.ConnectionType != ConnectionMethod.WIFIUSB &&
                    item.ConnectionType != ConnectionMethod.STRICTLOCALWIFI
                    )
                {
                    DeviceUniqueKey key = GetUniqueKey(item, ConnectionMethod.USB);
                    // Items of the other connections are keyed on their device too, so the entry
                    // found can be the item itself.
                    if (_activeWorkDic.ContainsKey(key) && _activeWorkDic[key] != item && HasJobItem(_activeWorkDic[key]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected void PushToWaiting(ProxyWorkObject item)
        {
            // EXECUTING becomes READY, so the dispatcher hands the item out again.
            if (item.WorkListItemStatus == WorkListItemStatus.EXECUTING)
            {
                item.WorkListItemStatus = WorkListItemStatus.READY;
            }
            // CANCELING becomes ABORTED, so the dispatcher ends the item; other states, such as
            // REMOVING, stay as they are.
            if (item.WorkListItemStatus == WorkListItemStatus.CANCELING)
            {
                item.WorkListItemStatus = WorkListItemStatus.ABORTED;
            }
            // The executing resource is given back in every case; the work resource and the active
            // entry stay.
            _dpWorkResource.ReleaseExecutingResource(item);
        }

        protected bool AddWorkItemForQuery(ProxyWorkObject workItem)
        {
            bool returnFlag = false;
            ProxyWorkObject buffered = null;
            DeviceUniqueKey key = GetUniqueKey(workItem, workItem.ConnectionType);
            // A device with an active item refuses the query.
            if (_activeWorkDic.ContainsKey(key))
            {
                return returnFlag;
            }

            // A buffered device is not added again; the method returns false even when it promotes
            // the buffered item below.
            if (_bufferWorkDic.ContainsKey(key))
            {
                buffered = _bufferWorkDic[key] as ProxyWorkObject;

                if (key.IdType == DeviceIDType.RadioID)
                {
                    // A not-ready buffered item whose job IsConnTypeCompatibleWithJob accepts for
                    // USB|DOCK moves to the ready list, taking the querying item's connection type
                    // and device info; it keeps its dictionary entry and the querying item is
                    // dropped.
                    if (!buffered.ReadyToWork)
                    {
                        if (ConfigUtilities.IsConnTypeCompatibleWithJob(ConnectionMethod.USB | ConnectionMethod.DOCK, buffered.JobSummary.ConnectionMethod))
                        {
                            _bufferPNWorkList.Remove(buffered);
                            buffered.ConnectionType = workItem.ConnectionType;
                            buffered.DevInfo = workItem.DevInfo;

                            buffered.ReadyToWork = true;
                            _bufferReadyWorkList.Add(buffered);
                        }
                    }

                }
            }
            else
            {
                AddNewReadyWorkItem(key, workItem);
                returnFlag = true;
            }
            return returnFlag;
        }

        protected void AddNewReadyWorkItem(DeviceUniqueKey key, ProxyWorkObject item)
        {
            // A new work object starts INVALID; the dispatcher takes only READY (and ABORTED) items.
            item.WorkListItemStatus = WorkListItemStatus.READY;
            // A free work resource admits the item to active and dispatch; otherwise it waits at
            // the tail of the buffer ready list. Dictionary.Add throws on a key already present,
            // so callers check both dictionaries first.
            if (_dpWorkResource.GetWorkResource(item))
            {
                _activeWorkDic.Add(key, item);
                _dispatchingWorkList.Add(item);
            }
            else
            {
                _bufferReadyWorkList.Add(item);
                _bufferWorkDic.Add(key, item);
            }
        }

        protected bool RemoveJobFromWorkItemList(string jobUuId, DPWorkItemList<IWorkObject> workItemList, Dictionary<DeviceUniqueKey, IWorkObject> workItemDic, bool fromPending)
        {
            DeviceUniqueKey key = null;
            bool removedFlag = false;
            // Walks backwards so RemoveAt leaves the earlier indices valid; only the first match
            // from the end is handled.
            for (int i = workItemList.Count - 1; i >= 0; i--)
            {
                if (!String.IsNullOrEmpty(workItemList[i].JobUuid) && workItemList[i].JobUuid == jobUuId)
                {
                    // From the pending list: an executing item goes back to waiting first and then
                    // moves to dispatch; its active entry stays, so workItemDic is not used on
                    // this path.
                    if (fromPending)
                    {
                        IWorkObject p = workItemList[i];
                        if (p.WorkListItemStatus == WorkListItemStatus.EXECUTING)
                        {
                            PushAWorkItemToWaiting(p);
                        }
                        workItemList.RemoveAt(i);
                        _dispatchingWorkList.Add(p);
                    }
                    else
                    {
                        // From a buffer list: both the dictionary entry and the list entry are
                        // dropped, with no resource released; buffered items reach the buffer only
                        // when GetWorkResource returned false or through ReplaceItemInBuffer.
                        key = GetUniqueKey(workItemList[i], ((ProxyWorkObject)workItemList[i]).ConnectionType);
                        workItemDic.Remove(key);

                        workItemList.RemoveAt(i);
                    }
                    removedFlag = true;
                    break;
                }
            }
            return removedFlag;
        }

        protected bool RemoveJobFromWorkItemList(string jobUuId, List<IWorkObject> workItemList, Dictionary<DeviceUniqueKey, IWorkObject> workItemDic, bool fromPending)
        {
            // Same steps as the overload above, for the plain lists (pending and not-ready);
            // changes must be made to both.
            DeviceUniqueKey key = null;
            bool removedFlag = false;
            for (int i = workItemList.Count - 1; i >= 0; i--)
            {
                if (!String.IsNullOrEmpty(workItemList[i].JobUuid) && workItemList[i].JobUuid == jobUuId)
                {
                    if (fromPending)
                    {
                        IWorkObject p = workItemList[i];
                        if (p.WorkListItemStatus == WorkListItemStatus.EXECUTING)
                        {
                            PushAWorkItemToWaiting(p);
                        }
                        workItemList.RemoveAt(i);
                        _dispatchingWorkList.Add(p);
                    }
                    else
                    {
                        key = GetUniqueKey(workItemList[i], ((ProxyWorkObject)workItemList[i]).ConnectionType);
                        workItemDic.Remove(key);

                        workItemList.RemoveAt(i);
                    }
                    removedFlag = true;
                    break;
                }
            }
            return removedFlag;
        }

        protected bool MarkDispatchWorkItemToDeleted(string JobUuId, ClientEventType type)
        {
            bool returnFlag = false;
            // Only the first dispatch item with the JobUuid is marked; the list itself is not
            // changed, so the foreach needs no copy.
            foreach (IWorkObject wItem in _dispatchingWorkList)
            {
                if (!String.IsNullOrEmpty(wItem.JobUuid) && wItem.JobUuid == JobUuId)
                {
                    // JobStatus records why the job stops (cancel, pause or delete); other event
                    // types leave it unchanged.
                    if (type == Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_CANCEL)
                    {
                        wItem.JobStatus = WorkItemJobStatus.CANCELING;
                    }
                    else if (type == Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_PAUSE)
                    {
                        wItem.JobStatus = WorkItemJobStatus.PAUSING;
                    }
                    else if (type == Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_DELETE)
                    {
                        wItem.JobStatus = WorkItemJobStatus.DELETING;
                    }

                    // TPP_REMOVE sets REMOVING, which neither check below changes, so such an item
                    // is not turned CANCELING or ABORTED here.
                    if (type == Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_REMOVE)
                    {
                        wItem.WorkListItemStatus = WorkListItemStatus.REMOVING;
                    }

                    // A running item becomes CANCELING and turns ABORTED when it comes back
                    // through PushToWaiting. Example: TPP_PAUSE on an EXECUTING item gives
                    // JobStatus PAUSING and list status CANCELING.
                    if (wItem.WorkListItemStatus == WorkListItemStatus.EXECUTING)
                    {
                        wItem.WorkListItemStatus = WorkListItemStatus.CANCELING;
                    }
                    // A waiting item becomes ABORTED at once, so the next
                    // GetWorkItemListToDispatcher returns it to be ended.
                    if (wItem.WorkListItemStatus == WorkListItemStatus.READY)
                    {
                        wItem.WorkListItemStatus = WorkListItemStatus.ABORTED;
                    }
                    returnFlag = true;
                    break;
                }
            }
            return returnFlag;
        }

        protected bool MarkPendingWorkItemToDeleted(string JobUuId, ClientEventType type)
        {
            bool returnFlag = false;
            foreach (IWorkObject wItem in _pendingWorkList)
            {
                if (!String.IsNullOrEmpty(wItem.JobUuid) && wItem.JobUuid == JobUuId)
                {
                    if (type == Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_CANCEL)
                    {
                        wItem.JobStatus = WorkItemJobStatus.CANCELING;
                    }
                    else if (type == Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_PAUSE)
                    {
                        wItem.JobStatus = WorkItemJobStatus.PAUSING;
                    }
                    else if (type == Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_DELETE)
                    {
                        wItem.JobStatus = WorkItemJobStatus.DELETING;
                    }
                    if (type == Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_REMOVE)
                    {
                        wItem.WorkListItemStatus = WorkListItemStatus.REMOVING;
                    }
                    // A running pending item is set CANCELING and pushed back at once;
                    // PushToWaiting turns it ABORTED and releases its executing resource, while a
                    // downloading one goes through OnJobQueried instead.
                    if (wItem.WorkListItemStatus == WorkListItemStatus.EXECUTING)
                    {
                        wItem.WorkListItemStatus = WorkListItemStatus.CANCELING;
                        PushAWorkItemToWaiting(wItem);
                    }

                    // the work item is not executing, thus no need to wait. Mark it to aborted so we can move it into dispatching work list
                    // and the dispatcher will create result for it properly. 
                    if (wItem.WorkListItemStatus == WorkListItemStatus.READY)
                    {
                        wItem.WorkListItemStatus = WorkListItemStatus.ABORTED;
                    }

                    // Removing inside the foreach works only because of the break that follows.
                    _pendingWorkList.Remove(wItem);
                    _dispatchingWorkList.Add(wItem);
                    returnFlag = true;
                    break;
                }
            }
            return returnFlag;
        }

        public bool IsOfflineJobContainedInAnyWorkList(Pritatro.Common.CommonEntity.OfflineJobInfoSummary offlineItem)
        {
            // Built from the offline item's DeviceID alone; the static GetUniqueKey ignores the
            // connection argument and gives the same RadioID key the instance method makes for
            // that device.
            DeviceUniqueKey key = GetUniqueKey(Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod.USB, offlineItem.DeviceID);
            lock (_criticalSection)
            {
                if (_activeWorkDic.ContainsKey(key) || _bufferWorkDic.ContainsKey(key))
                {
                    // Logging only; the try/catch drops any error from it, and true is still
                    // returned.
                    try
                    {
                        if (_activeWorkDic.ContainsKey(key))
                        {
                            string deviceId = string.Empty;
                            if (_activeWorkDic[key] is ProxyWorkObject && ((ProxyWorkObject)_activeWorkDic[key]).LinkedDevice != null)
                            {
                                deviceId = ((ProxyWorkObject)_activeWorkDic[key]).LinkedDevice.DeviceID;
                            }

                            _logger.Loging(string.Format(CultureInfo.InvariantCulture,
                                "A old workitem of the device has been in '{0}'. JobUuid is '{1}'; WorkID is'{2}'; DeviceID is '{3}'.",
                                "_activeWorkDic",
                                 _activeWorkDic[key].JobUuid,
                                 _activeWorkDic[key].WorkID.WorkID,
                                 deviceId), LogLevel.Debug);
                        }
                        else
                        {
                            string deviceId = string.Empty;
                            if (_bufferWorkDic[key] is ProxyWorkObject && ((ProxyWorkObject)_bufferWorkDic[key]).LinkedDevice != null)
                            {
                                deviceId = ((ProxyWorkObject)_bufferWorkDic[key]).LinkedDevice.DeviceID;
                            }

                            _logger.Loging(string.Format(CultureInfo.InvariantCulture,
                                "A old workitem of the device has been in '{0}'. JobUuid is '{1}'; WorkID is'{2}'; DeviceID is '{3}'.",
                                "_bufferWorkDic",
                                _bufferWorkDic[key].JobUuid,
                                _bufferWorkDic[key].WorkID.WorkID,
                                deviceId), LogLevel.Debug);
                        } 
                    }
                    catch { }
                    return true;
                }
            }
            return false;
        }

        public bool SetPNWorkItemToReady(IWorkObject workItem)
        {
            bool returnFlag = false;
            ProxyWorkObject item = null;

            lock (_criticalSection)
            {
                item = workItem as ProxyWorkObject;
                if (item == null)
                {
                    throw new CommonException(CommonErrorCode.ErrorFailure, "Null work item found in set PN work to ready");
                }

                // Remove returns false when the item is no longer in the not-ready list, for
                // example after it was promoted or stopped; its dictionary entry stays under the
                // same key either way.
                if (_bufferPNWorkList.Remove(item))
                {
                    item.ReadyToWork = true;

                    _bufferReadyWorkList.Add(item);
                    returnFlag = true;
                }
            }

            // Logged after the lock is released; item is not null here, because a null one already
            // threw.
            if (!returnFlag)
            {
                String warning =  string.Format("Work item no longer exists. Device RadioID: [ {0} ] Device ID: [ {1} ] DP Job: [ {2} ]", item.LinkedDevice.RadioID, item.LinkedDevice.DeviceID, item.JobUuid);
                _logger.Loging(warning, LogLevel.Info);
            }

            return returnFlag;
        }

        public List<IWorkObject> GetBufferedPNWorkList()
        {
            List<IWorkObject> returnPNList = null;
            lock (_criticalSection)
            {
                // Returns a copy, or null rather than an empty list when nothing is parked, so
                // callers must test for null.
                if (_bufferPNWorkList.Count > 0)
                {
                    returnPNList = new List<IWorkObject>();
                    foreach (IWorkObject p in _bufferPNWorkList)
                    {
                        returnPNList.Add(p);
                    }
                }
            }
            return returnPNList;
        }

        public IWorkObject GetAnOfflineWork()
        {
            IWorkObject work = null;
            lock (_criticalSection)
            {
                // Candidates are offline jobs in dispatch that are READY and PROCESSING; only the
                // first one is tried.
                List<IWorkObject> offlineJobList = _dispatchingWorkList.Where(wi =>
                    ((ProxyWorkObject)wi).IsOfflineJob && 
                    wi.WorkListItemStatus == WorkListItemStatus.READY && wi.WorkStatus == WorkStatus.PROCESSING).ToList();
                if (offlineJobList != null && offlineJobList.Count > 0)
                {
                    work = offlineJobList.First();
                    // With a free executing resource the item turns EXECUTING and moves to the end
                    // of the dispatch list; without one the call returns null and the item stays
                    // READY. No candidate also gives null.
                    if (_dpWorkResource.GetExecutiongResource(work))
                    {
                       work.WorkListItemStatus = WorkListItemStatus.EXECUTING;

                        // re-add the work item to exectuing work item to the end of list;
                        _dispatchingWorkList.Remove(work);
                        _dispatchingWorkList.Add(work);

                    }
                    else
                    {
                         return null;
                    }
                }
            }
            return work;
        }

        public List<IWorkObject> GetWorkItemListToDispatcher()
        {
            List<IWorkObject> returnList = new List<IWorkObject>();
            lock (_criticalSection)
            {
                foreach(IWorkObject wi in _dispatchingWorkList)
                {
                    // ABORTED items are returned on every call so the dispatcher can end them;
                    // they stay in the list until RemoveWorkItem.
                    if (wi.WorkListItemStatus == WorkListItemStatus.ABORTED )
                    {
                        returnList.Add(wi);
                    }
                    else if (wi.WorkListItemStatus == WorkListItemStatus.READY)
                    {
                        // Processing work starts only with an executing resource, other work
                        // starts at once. Example: A ABORTED, B READY PROCESSING, C READY QUERYING
                        // with no executing resource free returns A and C, C becomes EXECUTING and
                        // B stays READY.
                        if (wi.WorkStatus == WorkStatus.PROCESSING)
                        {
                            if (_dpWorkResource.GetExecutiongResource(wi))
                            {
                                wi.WorkListItemStatus = WorkListItemStatus.EXECUTING;
                                returnList.Add(wi);
                            }
                        }
                        else
                        {
                            wi.WorkListItemStatus = WorkListItemStatus.EXECUTING;
                            returnList.Add(wi);
                        }
                    }
                }

                // At most one buffered item is promoted per call (the head of the ready list), and
                // only with a free work resource; it goes to dispatch as READY but not into this
                // call's result, so the next call hands it out.
                if (_bufferReadyWorkList.Count > 0)
                {

                    ProxyWorkObject readyItem = _bufferReadyWorkList[0] as ProxyWorkObject;

                    if (_dpWorkResource.GetWorkResource(readyItem))
                    {
                        DeviceUniqueKey key = GetUniqueKey(readyItem, readyItem.ConnectionType);

                        readyItem.WorkListItemStatus = WorkListItemStatus.READY;
                        _dispatchingWorkList.Add(readyItem);
                        _activeWorkDic.Add(key, readyItem);
                        // Clears the promoted item from _bufferWorkDic and _bufferReadyWorkList (the
                        // buffer clean-up covers the USB-kind connections only). It stays only in
                        // active and dispatch.
                        CleanItemsFromBuffer(readyItem);
                        _bufferReadyWorkList.Remove(readyItem);
                    }
                }
            }
            return returnList;
        }

        public void PushAWorkItemToWaiting(IWorkObject workObj)
        {
            ProxyWorkObject workItem = workObj as ProxyWorkObject;
            if (workItem == null)
            {
                throw new CommonException(CommonErrorCode.ErrorFailure, "Null work item found");
            }

            lock (_criticalSection)
            {
                // A READY or ABORTED item is already waiting, so pushing it again throws.
                if (workItem.WorkListItemStatus == WorkListItemStatus.ABORTED ||
                    workItem.WorkListItemStatus == WorkListItemStatus.READY)
                {
                    throw new CommonException(CommonErrorCode.ErrorFailure, "Wrong work item status found");
                }

                // Downloading work goes through OnJobQueried, which may remove the item when
                // another active item holds the device.
                if (workItem.WorkStatus == WorkStatus.DOWNLOADING)
                {
                    OnJobQueried(workItem);
                }
                else
                {
                    PushToWaiting(workItem);
                }
            }

            // Set after the lock is released, so the dispatcher wakes to use the freed resource.
            Globals.executeResourceEvent.Set();
        }

        public void RemoveWorkItem(IWorkObject workObj)
        {
            ProxyWorkObject workItem = workObj as ProxyWorkObject;
            if (workItem == null)
            {
                throw new CommonException(CommonErrorCode.ErrorFailure, "Null work item found to remove.");
            }
            DeviceUniqueKey key = GetUniqueKey(workItem, workItem.ConnectionType);
            lock (_criticalSection)
            {
                // Only active items can be removed, others throw; the pending list is not touched
                // here.
                if (!_activeWorkDic.ContainsKey(key))
                {
                    throw new CommonException(CommonErrorCode.ErrorFailure, "Work item not found to remove");
                }

                // Both resources, work and executing, are released, so the slot can go to a
                // buffered item on the next dispatch call.
                _activeWorkDic.Remove(key);

                _dispatchingWorkList.Remove(workItem);

                _dpWorkResource.ReleaseWorkResource(workItem);

                _dpWorkResource.ReleaseExecutingResource(workItem);

                // Nested lock order is _criticalSection, then _activejobList.
                // AddExecutingWiFiWorkItemToActiveJobList refuses a second tuple whose WorkID
                // compares equal, so SingleOrDefault finds at most one tuple for the same object.
                lock (this._activejobList)
                {
                    Tuple<IWorkObject, DateTime> current = this._activejobList.SingleOrDefault(x => x.Item1 == workItem);
                    if (current != null)
                    {
                        this._activejobList.Remove(current);
                    }
                }
            }
        }

        public  void StopJob(string JobUuId, Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType clientEventType)
        {
            _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[StopJob] begin to StopJob '{0}'", JobUuId), LogLevel.Info);
            String foundWhere = String.Empty;
            //delete the cache file at hard disk
            RemoveJobInCacheFile(JobUuId);

            
            // The cache file was deleted before this point and outside the lock, so
            // AddWorkItemFromCache refuses the job from then on.
            bool found = false;
            lock (_criticalSection)
            {
                // cancel the work item dispatched to device through dispatcher
                found = MarkDispatchWorkItemToDeleted(JobUuId, clientEventType);
                // The searches run in order: dispatch, pending (mark, then remove), buffer ready,
                // buffer not-ready; each later step runs only while the job has not been found.
                if (found)
                {
                   foundWhere = "MarkDispatchWorkItemToDeleted(JobUuId, clientEventType)";

                }

                // go through the pending list to see if we can find the work item or not
                if (!found)
                {
                    found = MarkPendingWorkItemToDeleted(JobUuId, clientEventType);
                    if (found)
                    {
                        foundWhere = "MarkPendingWorkItemToDeleted(JobUuId, clientEventType)";
                    }
                }

                // go through the pending list to see if we can find the work item or not
                if (!found)
                {
                    found = RemoveJobFromWorkItemList(JobUuId, _pendingWorkList, _activeWorkDic, true);
                    if (found)
                    {
                        foundWhere = "RemoveJobFromWorkItemList(JobUuId, _pendingWorkList, _activeWorkDic, true)";
                    }
                }
                // the work item to rush
                // remove the work item from waiting list if haven't done so
                if (!found)
                {
                    
                    // A buffered copy is dropped together with its dictionary entry; it holds no
                    // work resource that would need releasing.
                    found = RemoveJobFromWorkItemList(JobUuId, _bufferReadyWorkList, _bufferWorkDic, false); ;
                    if (found)
                    {
                        foundWhere = "RemoveJobFromWorkItemList(JobUuId, _bufferReadyWorkList, _bufferWorkDic, false)";
                    }
                }
                // the work item to rush
                // remove the work item from waiting list if haven't done so
                if (!found)
                {
                    found = RemoveJobFromWorkItemList(JobUuId, _bufferPNWorkList, _bufferWorkDic, false);
                    if (found)
                    {
                        foundWhere = "RemoveJobFromWorkItemList(JobUuId, _bufferPNWorkList, _bufferWorkDic, false)";
                    }
                }

                //remove offline file if it is an offline job; since offline jobs may not in workitem list
                _offlineJobFileRepository.Value.RemoveOfflineFilesForcibly(JobUuId,clientEventType);

                // The outcome is only logged; callers get no result back.
                if (!found)
                {
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[StopJob] cannot find the Job '{0}'", JobUuId), LogLevel.Info);
                }
                else
                {
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[StopJob] found the Job '{0}' at '{1}'", JobUuId, foundWhere), LogLevel.Info);
                }
            }
        }
        #region workUntilOffline
        public List<IWorkObject> ListWaitingWorkItemsOfStatus(WorkStatus status)
        {
            List<IWorkObject> returnActiveWIList = null;
           
            lock (_criticalSection)
            {
                // A new list of the READY dispatch items with the given status, built under the
                // lock; the items themselves are shared.
                returnActiveWIList = _dispatchingWorkList.Where(wi =>
                                                       wi.WorkStatus == status &&
                                                       wi.WorkListItemStatus == WorkListItemStatus.READY)
                                                        .ToList();
            }
            return returnActiveWIList;

        }

        #endregion

        #region Optimize code
        /// <summary>
        /// Every listed connection type yields a RadioID key on the job's DeviceID, falling back to
        /// the linked device's ID. Any other keyMethod returns a key with default IdType (RadioID)
        /// on the same id. It throws when workObj is not a ProxyWorkObject.
        /// </summary>
        public DeviceUniqueKey GetUniqueKey(IWorkObject workObj, ConnectionMethod keyMethod)
        {
            // Example: an item whose JobSummary.DeviceID is null and whose LinkedDevice.DeviceID
            // is "D1" gets Id "D1" on any connection; with LinkedDevice null as well, the listed
            // cases throw, while the default case gives a null Id.
            var item = workObj as ProxyWorkObject;

            DeviceUniqueKey key = new DeviceUniqueKey();
            switch (keyMethod)
            {
                case ConnectionMethod.USB:
                case ConnectionMethod.WIFIUSB:
                case ConnectionMethod.DOCK:
                case ConnectionMethod.STRICTLOCALWIFI:
                    key.IdType = DeviceIDType.RadioID;
                    if (item.JobSummary != null && item.JobSummary.DeviceID != null)
                    {
                        key.Id = item.JobSummary.DeviceID;
                    }
                    else
                        key.Id = item.LinkedDevice.DeviceID;
                    break;
                case ConnectionMethod.BLUETOOTH:
                case ConnectionMethod.USB | ConnectionMethod.DOCK:
                    key.IdType = DeviceIDType.RadioID;
                    if (item.JobSummary != null && item.JobSummary.DeviceID != null)
                    {
                        key.Id = item.JobSummary.DeviceID;
                    }
                    else
                        key.Id = item.LinkedDevice.DeviceID;
                    break;
                default:
                    // Every other connection (WiFi, over the air, offline, ...) is keyed on its
                    // device too, or all its items would share one key and exclude each other.
                    key.Id = item.JobSummary?.DeviceID ?? item.LinkedDevice?.DeviceID;
                    break;
            }
            return key;
        }

        /// <summary>
        /// connType is ignored; the key equals the one the instance method builds for a device with
        /// this Id.
        /// </summary>
        public static DeviceUniqueKey GetUniqueKey(ConnectionMethod connType, string Id)
        {
            return new DeviceUniqueKey() { IdType = DeviceIDType.RadioID, Id = Id };
        }

        #region Methods for Bluetooth
        public void AddExecutingWiFiWorkItemToActiveJobList(IWorkObject item, DateTime timer)
        {
            // Only items whose ConnectionType is exactly DOCK or the combined USB|DOCK value are
            // recorded, stamped with the local DateTime.Now of this call; a work object of another
            // type throws NullReferenceException here.
            if ((item as ProxyWorkObject).ConnectionType == (ConnectionMethod.USB | ConnectionMethod.DOCK) || (item as ProxyWorkObject).ConnectionType == ConnectionMethod.DOCK)
            {
                lock (this._activejobList)
                {
                    // If an entry with an equal WorkID is already listed, the first entry and its
                    // time are kept.
                    if (!this._activejobList.Any(x => x.Item1.WorkID == item.WorkID))
                    {
                        this._activejobList.Add(new Tuple<IWorkObject, DateTime>(item, DateTime.Now));
                    }
                }
            }
        }

        public List<Tuple<IWorkObject, DateTime>> GetActiveItemListToDispatcher()
        {
            // Returns the live list, not a copy; it is changed only under a lock on the list, so a
            // caller reading it while other threads run can take the same lock.
            return this._activejobList;
        }
        #endregion

        #region private functions

        public bool HasFreeResourcesForJobPolling()
        {
            return this._dpWorkResource.HasFreeResourcesForJobPolling();
        }
        #endregion
        #endregion

        protected Pritatro.Common.GuiWcfContract.GuiStatusInfo.GuiState GetGuiStateFromEventType(Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType evtType)
        {
            // PAUSE gives PAUSING, RESUME gives RESUMING and DELETE gives REMOVING; any other
            // event type gives PROCESSING.
            GuiStatusInfo.GuiState returnState = GuiStatusInfo.GuiState.PROCESSING;
            switch (evtType)
            {
                case Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_PAUSE:
                    returnState = GuiStatusInfo.GuiState.PAUSING;
                    
                    break;
                case Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_RESUME:
                    returnState = GuiStatusInfo.GuiState.RESUMING;

                    break;
                case Pritatro.CommonCPS.Server.CommonDBConstants.ClientEventType.TPP_DELETE:
                    returnState = GuiStatusInfo.GuiState.REMOVING;

                    break;
            }

            return returnState;
        }

        /// <summary>
        /// Folder name under EnvironmentHelper.ProxyFolder that holds upload-retry cache files
        /// named &lt;JobUuid&gt;.pcp; AddWorkItemFromCache and RemoveJobInCacheFile both build the
        /// path from it.
        /// </summary>
        const string uploadRetryProxyCacheFilesPath = "uploadRetryProxyCacheFiles";

        protected void RemoveJobInCacheFile(String jobUUId)
        {
            // A null or empty id does nothing.
            if (!String.IsNullOrEmpty(jobUUId))
            {
                String filePath = Path.Combine(EnvironmentHelper.ProxyFolder, uploadRetryProxyCacheFilesPath, jobUUId + ".pcp");
                // The entry is taken off the upload cache list before the file is deleted, and
                // this step runs even when the file is already gone.
                CacheUploadFileList.RemoveUploadCacheFile(filePath);

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "RemoveJobInCacheFile '{0}'", filePath),LogLevel.Info);
                }
                else
                {
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "RemoveJobInCacheFile '{0}'. File not exist.", filePath), LogLevel.Info);
                }
            }
        }
    }
}
