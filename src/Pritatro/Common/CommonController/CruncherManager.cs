/*
 * Cruncher-specific app manager. Start prepares the cruncher folders, builds a ControllerManager
 * whose dispatch and polling loops run on their own threads, and hosts the JPGUIOperation service
 * on a background thread. Polling and NewJobArrived events fill the work item manager, and
 * AbortedArrived events stop jobs. Finished jobs are cached as encrypted .ccp files named by job
 * UUID under uploadRetryCruncherCacheFiles in the cruncher folder, and read back during recovery.
 * Stop sets the exit flag, signals every wait handle and aborts the threads.
 */
using System;
using System.IO;
using System.Threading;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Cruncher.Model;
using Pritatro.Common.CustomException;
using Pritatro.Common.GuiWcfService;
using Pritatro.Common.UIController;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Executor.CommonUtility;

namespace Pritatro.Common.CommonController
{
    public class CruncherManager : AbstractAppManager
    {
        private readonly IExecutorJobService _executorJobService;
        /// <summary>
        /// These threads and the controller are static, so they are shared by every
        /// CruncherManager. The module registers the manager as a single instance.
        /// </summary>
        private static Thread _dispatcherThread;
        private static Thread _pollingThread;
        private Thread _GUIHostThread;
        private static ControllerManager cruncherController;
        private readonly ServiceHost<JPGUIOperation> _jpGuiOperation;
        /// <summary>
        /// Pulls happen only when the polling counter is a multiple of this value. With 3, counters
        /// 0, 3, 6 pull and 1, 2, 4, 5 do not.
        /// </summary>
        private long pollingInterval = 3;

        public CruncherManager(IExecutorJobService executorJobService, IProcessorService processorService,
            GUIManager guiManager, IWorkItemManager workItemManager, AutofacServiceHostFactory serviceHostFactory,
            IServiceFactory serviceFactory, AppConfiguration appConfiguration, ICommonLog logger) : base(processorService, guiManager, workItemManager, serviceFactory, appConfiguration, logger)
        {
            _executorJobService = executorJobService;
            _jpGuiOperation = new ServiceHost<JPGUIOperation>(serviceHostFactory, appConfiguration, logger);
        }

        public override void PullingJobs(long pollingCounter)
        {
            // Example: a counter of 4 gives 4 % 3 = 1 and skips; a counter of 6 gives 0 and pulls.
            if (pollingCounter % pollingInterval == 0)
            {
                
                Globals.HaveCruncherJobs = true;
                // Each pass calls AddWorkItem twice, once in the condition and once in the body.
                // The loop ends when the call in the condition returns false.
                while (ServiceFactory.GetWorkItemManager().AddWorkItem(new CruncherWorkObject()))
                {
                    ServiceFactory.GetWorkItemManager().AddWorkItem(new CruncherWorkObject());
                };
            }
        }

        public override void EventArrivedHandler(IEventObject oneEvent)
        {
            if (oneEvent.jobAction == EventContent.NewJobArrived)
            {
                Globals.HaveCruncherJobs = true;
                ServiceFactory.GetWorkItemManager()
                    .AddWorkItem(ServiceFactory.CreateWorkItemFactory().CreateWorkItem(oneEvent));
                return;
            }
            if (oneEvent.jobAction == EventContent.AbortedArrived)
            {
                // EventArgs is expected to be the job id string. The as cast yields null for any
                // other type, and that null is passed to StopJob.
                string jobId = oneEvent.eventEntry.EventArgs as string;
                ServiceFactory.GetWorkItemManager().StopJob(jobId, oneEvent.eventEntry.EventType);
                return;
            }
            // Any other action throws. ControllerManager's event loop catches the exception and
            // moves on.
            throw new CommonException("JP Internal Error!!");
        }

        public override void Start()
        {
            // The folder must exist before the backup folder is set up and before any thread
            // writes to it.
            EnvironmentHelper.CreateCruncherFolder();
            EnvironmentHelper.InitBackupFolder(EnvironmentHelper.CruncherFolder,_logger);
            Dispatcher();
            GUIHostThread();

        }

        public override void Stop()
        {
            _logger.Loging("RM Job Processor is stopping...", LogLevel.Info);

            // The flag is set and every wait handle signaled before the aborts, so loops blocked
            // in WaitOne wake up and can see bNormalExit. Exceptions from Abort are swallowed.
            if (_dispatcherThread != null)
            {
                Globals.bNormalExit = true;
                Globals.eventArrivedDispatcher.Set();
                Globals.executeResourceEvent.Set();
                Globals.PollingAwakeEvent.Set();
                Globals.CheckRadioPresenceEvent.Set();
                try
                {
                    _dispatcherThread.Abort();
                    _dispatcherThread = null;
                    if (_pollingThread != null)
                    {
                        _pollingThread.Abort();
                        _pollingThread = null;
                    }
                }
                catch
                {
                }
            }
            // The service is stopped before its host thread is aborted.
            _jpGuiOperation.StopService();
            try
            {
                if (_GUIHostThread != null)
                {
                    _logger.Loging("Abort GUI service", LogLevel.Debug);
                    _GUIHostThread.Abort();
                    _GUIHostThread = null;
                }
            }
            catch
            {
            }
        }

        private void Dispatcher()
        {
            // Constructing the controller subscribes to connection events, connects, and starts
            // the event thread before the two loop threads below.
            cruncherController = new ControllerManager(ServiceFactory, this, _executorJobService, _logger);
            _dispatcherThread = ExecutorUtility.StartExecutorThread("Job Dispatcher",
                cruncherController.DispatchExecutor, _logger);
            _pollingThread = ExecutorUtility.StartExecutorThread("Job Polling",
                cruncherController.PollingJobExecutor, _logger);
        }

        internal override string GetUploadRetryCacheFolderPath()
        {
            // Same folder that GetCacheFileName writes into, so the recovery scan finds those
            // files.
            return Path.Combine(EnvironmentHelper.CruncherFolder,"uploadRetryCruncherCacheFiles");
        }

        internal override void DeserializeFromCacheFilesAddToWorkItem()
        {
            IWorkObject workItem;

           

            foreach (var cacheFile in CacheUploadFileList.GetCacheFileList())
            {
                try
                {
                    if (File.Exists(cacheFile))
                    {
                        // A null result leaves the file on disk and skips it.
                        workItem = SerializationHelper.EncryptedFileToObject<IWorkObject>(cacheFile);

                        if(workItem != null)
                        {
                            ServiceFactory.GetWorkItemManager().AddWorkItem(workItem);
                            // The file is deleted once its item is queued so a later recovery does
                            // not add it again. The check afterwards logs a file that is still
                            // there.
                            File.Delete(cacheFile);

                            if (File.Exists(cacheFile))
                            {
                                _logger.Loging("File can not been deleted, access error : " + cacheFile,
                                               LogLevel.Error);
                            }

                        }
                    }
                }
                catch
                {
                    // On any failure the file is deleted if possible. If deleting also fails, the
                    // path goes to InsertToIgnoreList, and the loop continues with the next file.
                    if (File.Exists(cacheFile))
                    {
                        try
                        {
                            File.Delete(cacheFile);
                        }
                        catch
                        {
                            CacheUploadFileList.InsertToIgnoreList(cacheFile);
                        }
                    }
                    continue;
                }
                
            }
        }

        protected override string GetCacheFileName(string jobUuId)
        {
            string cacheFileName = string.Empty;

            var uploadCachePath = Path.Combine(EnvironmentHelper.CruncherFolder,
                "uploadRetryCruncherCacheFiles");
            if (!Directory.Exists(uploadCachePath))
            {
                Directory.CreateDirectory(uploadCachePath);
            }

            cacheFileName = Path.Combine(uploadCachePath, jobUuId + ".ccp");

            return cacheFileName;
        }

        private void GUIHostThread()
        {

            _logger.Loging("Prepare GUI Host Thread Start... ", LogLevel.Debug);

            // ExecuteService runs on this background thread, so the GUI host does not block Start.
            _GUIHostThread = new Thread(_jpGuiOperation.ExecuteService)
            {
                IsBackground = true,
                Priority = ThreadPriority.Normal
            };

            _logger.Loging("Starting GUI Host Thread... ",LogLevel.Debug);
            _GUIHostThread.Start();
            _logger.Loging("GUI Host Thread Running...... ", LogLevel.Debug);
        }
    }
}
