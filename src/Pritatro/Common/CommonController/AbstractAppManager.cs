/*
 * Keeps finished work items across server disconnects by saving them to encrypted cache files,
 * then turns those files back into work items once the server reconnects. When the server
 * disconnects, CacheUploadWorkItem writes each waiting finished item to a file and registers it in
 * CacheUploadFileList. When it reconnects, RecoverUploadCacheFile rebuilds that list from the
 * retry folder, and RecoverCacheJob deserializes the files on a background thread.
 * ExecuteOneWorkItem hands each dispatched item to the processor service. Subclasses supply the
 * cache paths, the deserialization, event handling and polling.
 */
using System;
using System.IO;
using System.Threading;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.UIController;
using Pritatro.DPCommon.CommonUtility;

namespace Pritatro.Common.CommonController
{
    public abstract class AbstractAppManager : IAppManager
    {
        private readonly IProcessorService _processorService;
        private readonly GUIManager _guiManager;
        private readonly IWorkItemManager _workItemManager;
        protected readonly AppConfiguration AppConfiguration;
        protected readonly ICommonLog _logger;
        private Thread deserializeThread;

        public abstract void Start();

        public abstract void Stop();

        /// <summary>
        /// Maps a job UUID to its cache file path. CacheUploadWorkItem uses the same path both to
        /// check whether the job is already cached and as the file it writes.
        /// </summary>
        protected abstract string GetCacheFileName(string jobUuId);

        /// <summary>
        /// Runs on the background thread that RecoverCacheJob starts, not on the caller's thread.
        /// </summary>
        internal abstract void DeserializeFromCacheFilesAddToWorkItem();

        public AbstractAppManager(IProcessorService processorService, GUIManager guiManager,
            IWorkItemManager workItemManager, IServiceFactory serviceFactory, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _processorService = processorService;
            _guiManager = guiManager;
            _workItemManager = workItemManager;
            ServiceFactory = serviceFactory;
            AppConfiguration = appConfiguration;
            _logger = logger;
        }

        public IServiceFactory ServiceFactory { get; }

        /// <summary>
        /// Starts the thread only when CacheUploadFileList reports at least one cache file. The
        /// thread is a background thread, so it does not keep the process alive at shutdown.
        /// </summary>
        public void RecoverCacheJob()
        {
            if (CacheUploadFileList.HaveUploadCacheFile())
            {
                _logger.Loging("Prepare Deserialize Upload Cache File Thread Start... ", LogLevel.Debug);

                deserializeThread =
                    new Thread(DeserializeFromCacheFilesAddToWorkItem) { IsBackground = true, Name = "DeserializeThread" };
                deserializeThread.Start();
                _logger.Loging("Starting Deserialize Upload Cache File Thread... ", LogLevel.Debug);
            }
        }

        public void CacheUploadWorkItem()
        {
            // Only waiting items whose status is WorkItemFinish are cached. Items in any other
            // status are left to the work item manager.
            var list = _workItemManager.ListWaitingWorkItemsOfStatus(WorkStatus.WorkItemFinish);
            var uploadCachePath = string.Empty;

            foreach (var item in list)
            {
                try
                {
                    uploadCachePath = GetCacheFileName(item.JobUuid);

                    // A path already in the cache list is skipped, so repeated disconnects do not
                    // rewrite the same job. Otherwise any leftover file at that path is deleted
                    // before the new one is written.
                    if (!CacheUploadFileList.IsFileInCach(uploadCachePath))
                    {
                        if (File.Exists(uploadCachePath))
                        {
                            File.Delete(uploadCachePath);
                        }

                        SerializationHelper.ObjectToEncryptedFile(item, uploadCachePath);
                        CacheUploadFileList.AddNewUploadCacheFileNotRemoveWorkList(uploadCachePath);
                    }
                }
                catch (Exception ex)
                {
                    // A failure affects only the current item: it is logged and the loop goes on
                    // with the next one.
                    _logger.Loging(ex);
                    _logger.Loging("Job finished, but cannot upload job result, also cannot cache job result",
                        LogLevel.Error);

                    // On a client host, a proxy item that could not be cached still has its GUI
                    // row moved to FINISH. Guid.Parse requires WorkID.WorkID to be a GUID string.
                    if (AppConfiguration.ServerHostType == ServerHostType.Client)
                    {
                        if (item is ProxyWorkObject proxyWorkItem)
                        {
                            _guiManager.UpdateGUIItemsStatus(Guid.Parse(item.WorkID.WorkID),
                                GuiWcfContract.GuiStatusInfo.GuiState.FINISH,
                                proxyWorkItem.ConnectionType,
                                0);
                        }
                    }
                }
            }
        }

        public void ExecuteOneWorkItem(IWorkObject workItem)
        {
            // A null work item is ignored without logging.
            if (workItem != null)
            {
                var str = "Get a new work item, do it. Work GUID: [ " + workItem.WorkID.WorkID + " ] Work Status: [ "
                          + workItem.WorkStatus + " ]"; 
                _logger.Loging(str,LogLevel.Info);
                // Items already Processed or Canceled only go through the end-of-work path. Every
                // other list status is executed in full.
                if (workItem.WorkListItemStatus == WorkListItemStatus.Processed ||
                    workItem.WorkListItemStatus == WorkListItemStatus.Canceled)
                {
                    _processorService.CreateProcessorToEndWorkItem(workItem);
                }
                else
                {
                    _processorService.CreateProcessorAndExecuteWorkItem(workItem);
                }
            }
        }
        /// <summary>
        /// 重新读取发送失败任务
        /// </summary>
        public virtual void RecoverUploadCacheFile()
        {
            string uploadCachedPath = GetUploadRetryCacheFolderPath();

            // An empty path or a missing folder leaves the cache list unchanged.
            if (!string.IsNullOrEmpty(uploadCachedPath) && Directory.Exists(uploadCachedPath))
            {
                CacheUploadFileList.BuildCacheFileListFromFolder(uploadCachedPath);
            }
        }

        public virtual void OnServerConnected()
        {
            // The cache list is rebuilt first so that RecoverCacheJob sees the files. Setting
            // PollingAwakeEvent afterwards wakes the polling loop at once instead of letting it
            // wait out its timeout.
            RecoverUploadCacheFile();
            RecoverCacheJob();

            Globals.PollingAwakeEvent.Set();
        }

        public virtual void OnServerDisConnected()
        {
            // On disconnect, finished results are written to disk so they can be recovered on the
            // next connect.
            CacheUploadWorkItem();
        }
        public abstract void EventArrivedHandler(IEventObject oneEvent);
        public abstract void PullingJobs(long pollingCounter);
        internal abstract string GetUploadRetryCacheFolderPath();
    }
}
