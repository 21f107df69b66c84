/*
 * Base for factories that build job executors for work objects. It holds the job service, offline
 * jobs manager, GUI manager and logger, and makes them available to subclasses, which implement
 * Create.
 */
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.UIController;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.ProxyCore.Processor
{
  public abstract class BaseJobExecutorFactory : IJobExecutorFactory
  {
    protected readonly IDPJobService JobService;
    protected readonly OfflineJobsManager OfflineJobsManager;
    protected readonly GUIManager GuiManager;
    protected readonly ICommonLog _logger;

    /// <summary>
    /// The device service is supplied on each call rather than stored with the other dependencies.
    /// </summary>
    public abstract IJobExecutor Create(IWorkObject workObj, IDeviceService deviceService);

    protected BaseJobExecutorFactory(
      OfflineJobsManager offlineJobsManager,
      IDPJobService jobService,
      GUIManager guiManager,
      ICommonLog logger)
    {
      this.OfflineJobsManager = offlineJobsManager;
      this.JobService = jobService;
      this.GuiManager = guiManager;
      this._logger = logger;
    }
  }
}
