/*
 * Holds the job and detection items shown by GUI clients and pushes each change to them through
 * GUIClientManager. Items enter through AddNewGUIItem and are then updated by id, either in
 * progress or in state. After an item's final state has been broadcast, IsStateFinished decides
 * whether it stays listed. Every change and every full-list hand-off to a new client happens under
 * obj_lock, so clients receive them in one order and none is lost between a client's snapshot and
 * its registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.CustomException;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Proxy.Model;
using Pritatro.Executor.CommonUtility;
using Pritatro.Common.CommonLog;

namespace Pritatro.Common.UIController
{
    using CommonDBConstants = Pritatro.CommonCPS.Server.CommonDBConstants;
    public class GUIManager
    {
        /// <summary>
        /// Holds only unfinished items. A finished item is broadcast once, then removed or never
        /// added.
        /// </summary>
        private List<GuiStatusInfo> proxyList = new List<GuiStatusInfo>();
        private readonly GUIClientManager _guiClientManager;
        private readonly ICommonLog _logger;
        /// <summary>
        /// Guards proxyList and is also held while changes are broadcast, so GUIClientManager's
        /// callbacks run inside it.
        /// </summary>
        private object obj_lock = new object();

        public GUIManager(GUIClientManager guiClientManager, ICommonLog logger)
        {
            _guiClientManager = guiClientManager;
            _logger = logger;
         }

        /// <summary>
        /// Returns a copy of the list, so callers can walk or send it while the list changes.
        /// </summary>
        public List<GuiStatusInfo> QueryGUIItems() {
            lock (obj_lock)
            {
                return new List<GuiStatusInfo>(this.proxyList);
            }
        }

        /// <summary>
        /// Hands send a copy of the list while the list is locked. Changes are sent to monitors
        /// under the same lock, so none is sent between the copy and send.
        /// </summary>
        public void SendGUIItems(Action<List<GuiStatusInfo>> send)
        {
            lock (obj_lock)
            {
                // Monitor locks are reentrant, so QueryGUIItems can take obj_lock again on this
                // thread.
                send(QueryGUIItems());
            }
        }

        public List<GuiStatusInfo> GetGUIItem(Guid keyID)
        {
            // Unlike the update methods, a null list gives null here instead of being recreated.
            if (this.proxyList == null)
                return null;
            List<GuiStatusInfo> list = null;
            lock (this.obj_lock)
            {
                try
                {
                    // The result is a new list, but its elements are the live items, so changing
                    // them changes what is listed. If an exception occurs, null is returned.
                    list = this.proxyList.Where<GuiStatusInfo>(q => q.Id == keyID).ToList<GuiStatusInfo>();
                }
                catch (Exception ex)
                {
                    _logger.Loging(ex);
                    _logger.Loging($"Get Gui Item exception: {ex.Message}", LogLevel.ERROR);
                }
                return list;
            }
        }

        public void UpdateGUIItemsProgress(Guid keyID, int progress)
        {
            if (this.proxyList == null)
                this.proxyList = new List<GuiStatusInfo>();
            List<GuiStatusInfo> list = null;
            lock (this.obj_lock)
            {
                try
                {
                    list = this.proxyList.Where<GuiStatusInfo>(q => q.Id == keyID).ToList<GuiStatusInfo>();
                    // Only exactly one match counts. No match, or duplicate ids, changes nothing
                    // and sends nothing.
                    if (list.Count!=0 && list.Count<=1)
                    {
                        list[0].Progress = progress;
                        list[0].ModifiedTime = DateTime.UtcNow;
                        // Only the changed item is broadcast. Because this runs under obj_lock, a
                        // client being added sees the change either in its full list or as a later
                        // message.
                        _guiClientManager.NotifyAllClients(list);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Loging(ex);
                    _logger.Loging($"Update Gui Items Progress exception: {ex.Message}", LogLevel.ERROR);                   
                }
            }
        }

        public bool UpdateGUIItemsStatus(Guid keyID, GuiStatusInfo.GuiState updatedState, CommonDBConstants.ConnectionMethod connMethod, int errorCode = 0)
        {
            if (this.proxyList == null)
                this.proxyList = new List<GuiStatusInfo>();
            List<GuiStatusInfo> list = null;
            bool flag;
            lock (this.obj_lock)
            {
                try
                {
                    list = this.proxyList.Where<GuiStatusInfo>(q => q.Id == keyID).ToList<GuiStatusInfo>();
                    // Same exactly-one rule. This is the only path that returns false.
                    if (list.Count == 0 || list.Count > 1)
                    {
                                                
                        return false;
                    }
                    // This check only logs; the state is still set below.
                    if (updatedState == GuiStatusInfo.GuiState.OFF_US || updatedState == GuiStatusInfo.GuiState.FAILURE)
                    {
                        if (errorCode == 0)
                        {
                            _logger.Loging("Warning: No erro code for failed job.", LogLevel.ERROR);
                        }
                    }
                    // Stored for every state, so a zero code overwrites an earlier error.
                    list[0].ErrCode = errorCode;
                    // OFF_US is kept as given. For any other state with a nonzero code,
                    // ExecutorUtility.IsError picks the state: a requested FAILURE whose code it
                    // does not class as an error becomes OFF_US. With code zero the requested
                    // state is used.
                    if (updatedState == GuiStatusInfo.GuiState.OFF_US)
                    { 
                        list[0].GuiCurrentState = updatedState;
                    }
                    else if (errorCode != 0)
                    {
                        list[0].GuiCurrentState = !ExecutorUtility.IsError(connMethod, (CommonErrorCode)errorCode) ? GuiStatusInfo.GuiState.OFF_US : GuiStatusInfo.GuiState.FAILURE;
                    }
                    else
                    {
                        list[0].GuiCurrentState = updatedState;
                    }
                    list[0].ModifiedTime = DateTime.UtcNow;
                     
                    // Broadcast before any removal, so clients always receive the final state
                    // once.
                    _guiClientManager.NotifyAllClients(list);
                    if (this.IsStateFinished(list[0].GuiCurrentState))
                        this.proxyList.Remove(list[0]);
                }
                catch (Exception ex)
                {
                    _logger.Loging(ex);
                    _logger.Loging($"Update Gui Items Progress exception: {ex.Message}", LogLevel.ERROR);
                }
                // Also reached after the catch, so an exception after the lookup still returns
                // true.
                flag = true;
            }
            return flag;
        }

        public void AddNewGUIItem(ProxyWorkObject item, GuiStatusInfo.GuiState initState = GuiStatusInfo.GuiState.WAIT)
        {
            try
            {
                GuiStatusInfo info = null;
                // Detection items take their device id and serial from LinkedDevice when it is
                // set, otherwise from JobSummary. They start with progress -1.
                if (initState == GuiStatusInfo.GuiState.DETECTING || initState == GuiStatusInfo.GuiState.BOTH_STA)
                {
                    info = new GuiStatusInfo()
                    {
                        Id = Guid.Parse(item.WorkID.WorkID),
                        DeviceId = item.LinkedDevice != null ? item.LinkedDevice.DeviceID : item.JobSummary.DeviceID,
                        DeviceAlias = "",
                        GuiCurrentState = initState,
                        ModifiedTime = DateTime.UtcNow,
                        Progress = -1,
                        SN = item.LinkedDevice != null ? item.LinkedDevice.SerialNumber : item.JobSummary.SerialNumber,
                        JobCreatedTime = DateTime.UtcNow,
                        ConnMethod = item.ConnectionType,
                        JobTaskType = GuiStatusInfo.TaskType.Detection,
                        SwitchOverDelayMinutes = 0
                    };
                }
                else if (item.JobSummary != null)
                {
                    // Job items need a JobSummary. Null strings become empty, and DeviceId holds
                    // the serial number.
                    info = new GuiStatusInfo()
                    {
                        Id = Guid.Parse(item.WorkID.WorkID),
                        JobName = (item.JobSummary.JobName != null) ? item.JobSummary.JobName : "",
                        DeviceId = (item.JobSummary.SerialNumber != null) ? item.JobSummary.SerialNumber : "",
                        DeviceAlias = (item.JobSummary.RadioAlias != null) ? item.JobSummary.RadioAlias : "",
                        ModifiedTime = DateTime.UtcNow,
                        Progress = -1,
                        JobCreatedTime = item.JobSummary.CreatedDate,
                        SN = (item.JobSummary.SerialNumber != null) ? item.JobSummary.SerialNumber : "",
                        ConnMethod = item.ConnectionType,
                        JobTaskType = this.GUIItemTask(item.Task),
                        ModelNumber = (item.JobSummary.ModelNumber != null) ? item.JobSummary.ModelNumber : "",
                        GuiCurrentState = initState,
                        SwitchOverDelayMinutes = 0
                    };
                }
                else
                    _logger.Loging("Doesn't get job from server. Can not create new Gui Item.", LogLevel.ERROR);
                // A WorkID that Guid.Parse rejects throws FormatException before this point. The
                // outer catch logs it, and nothing is sent or added.
                if (info != null)
                {
                    lock (this.obj_lock)
                    {
                        // Broadcast under obj_lock before adding. An initial state that
                        // IsStateFinished treats as finished is sent once and never listed.
                        _guiClientManager.NotifyAllClients(new List<GuiStatusInfo>() { info });
                        if (!this.IsStateFinished(info.GuiCurrentState))
                            this.proxyList.Add(info);
                     }
                }
            }
            catch (Exception ex)
            {
                _logger.Loging(ex);
            }
        }

        public void ListInit()
        {
            // Leaves an existing list untouched, so calling this again keeps its items.
            if (this.proxyList == null)
                this.proxyList = new List<GuiStatusInfo>();
        }

        /// <summary>
        /// Maps the task list to a display type. One T_DATA_WRITE or T_CONTENT_COPY gives Update.
        /// The pair T_DATA_WRITE then T_SOFTWARE_UPGRADE gives Full, and T_CONTENT_COPY then
        /// T_DATA_WRITE gives Update. Any other count or order, including zero tasks or the
        /// reversed pair, falls back to ReadRO.
        /// </summary>
        private GuiStatusInfo.TaskType GUIItemTask(ProxyWorkObject.Tasks tasks)
        {
            if (tasks.TasksCount == 1)
            {
                if (tasks.TasksList[0].TaskOpType == TaskOpType.T_DATA_READ_RO)
                    return GuiStatusInfo.TaskType.ReadRO;
                if (tasks.TasksList[0].TaskOpType == TaskOpType.T_DATA_WRITE || tasks.TasksList[0].TaskOpType == TaskOpType.T_CONTENT_COPY)
                    return GuiStatusInfo.TaskType.Update;
                if (tasks.TasksList[0].TaskOpType == TaskOpType.T_SOFTWARE_UPGRADE)
                    return GuiStatusInfo.TaskType.SoftwareUpgrade;
            }
            if (tasks.TasksCount == 2)
            {
                if (tasks.TasksList[0].TaskOpType == TaskOpType.T_DATA_WRITE && tasks.TasksList[1].TaskOpType == TaskOpType.T_SOFTWARE_UPGRADE)
                    return GuiStatusInfo.TaskType.Full;
                if (tasks.TasksList[0].TaskOpType == TaskOpType.T_CONTENT_COPY && tasks.TasksList[1].TaskOpType == TaskOpType.T_DATA_WRITE)
                    return GuiStatusInfo.TaskType.Update;
            }
            return GuiStatusInfo.TaskType.ReadRO;
        }

        /// <summary>
        /// Running (Processing), failure-type and rescan or FMRO states return false and keep the
        /// item listed; every other state returns true and drops it.
        /// </summary>
        private bool IsStateFinished(GuiStatusInfo.GuiState state)
        {
            if (GuiStatusInfo.GetDisplayState(state) == GuiStatusInfo.GUIDisplayState.Running ||
                GuiStatusInfo.GetDisplayState(state) == GuiStatusInfo.GUIDisplayState.FAILURE || state == GuiStatusInfo.GuiState.RESCAN_FAILED || 
                state == GuiStatusInfo.GuiState.RESCAN_OFF_US || state == GuiStatusInfo.GuiState.OFF_US_BY_FMRO || state == GuiStatusInfo.GuiState.UPDATED_BY_FMRO ||
                state == GuiStatusInfo.GuiState.DETECTION_FAILED)
                return false;
            return true;
        }
    }
}
