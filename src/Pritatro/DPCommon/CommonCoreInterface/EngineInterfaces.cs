using System.Collections.Generic;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.DPCommon.CommonCoreInterface
{
    /// <summary>
    /// Hands out the engine parts of a host: its work-item manager, processors, work-item factory
    /// and job service.
    /// </summary>
    public interface IServiceFactory
    {
        IWorkItemManager GetWorkItemManager();
        IProcessorService CreateProcessService();
        IWorkItemFactory CreateWorkItemFactory();
        IJobService CreateJobService();
    }

    /// <summary>
    /// Admits, dispatches, parks and stops the work items of a host.
    /// </summary>
    public interface IWorkItemManager
    {
        bool AddWorkItem(IWorkObject workObj);
        void RemoveWorkItem(IWorkObject workObj);
        List<IWorkObject> GetWorkItemListToDispatcher();
        void PushAWorkItemToWaiting(IWorkObject workObj);
        void StopJob(string jobUuid, ClientEventType clientEventType);
        List<IWorkObject> ListWaitingWorkItemsOfStatus(WorkStatus status);
        bool HasFreeResourcesForJobPolling();
    }

    public interface IWorkItemFactory
    {
        IWorkObject CreateWorkItem(IEventObject evt);
    }

    /// <summary>
    /// The server side of a job: query it, finish it, report its failure.
    /// </summary>
    public interface IJobService
    {
        JobQueryResult QueryJob(IWorkObject workObject);
        void FinishJob(IWorkObject workObject);
        void UploadErrorCode(IWorkObject workItem, CommonErrorCode errorCode);
    }

    /// <summary>
    /// One stage of a work item.
    /// </summary>
    public interface IProcessor
    {
        void ExecuteWorkItem(IWorkObject workItem);
        void EndWork(IWorkObject workItem);
    }

    /// <summary>
    /// Picks the processor for a work item's stage.
    /// </summary>
    public interface IProcessorService
    {
        IProcessor CreateProcessor(IWorkObject workObj);
        void CreateProcessorAndExecuteWorkItem(IWorkObject workObj);
        void CreateProcessorToEndWorkItem(IWorkObject workObj);
    }

    /// <summary>
    /// The host's manager, driven by the controller's polling, dispatch and event threads.
    /// </summary>
    public interface IAppManager
    {
        IServiceFactory ServiceFactory { get; }
        void Start();
        void Stop();
        void PullingJobs(long pollingCounter);
        void RecoverCacheJob();
        void ExecuteOneWorkItem(IWorkObject workObj);
        void OnServerConnected();
        void OnServerDisConnected();
        void EventArrivedHandler(IEventObject oneEvent);
    }

    public interface IJPWorkItemManager : IWorkItemManager
    {
    }

    public interface IJPServiceFactory : IServiceFactory
    {
        IBusinessLogicService CreateBLService();
    }

    public interface IJPProcessorService : IProcessorService
    {
        IServiceFactory ServiceFactory { set; }
    }

    /// <summary>
    /// Runs the programming tool on a job processor's work item.
    /// </summary>
    public interface IBusinessLogicService
    {
        void Invoke(IWorkObject workObj);
    }

    /// <summary>
    /// Work and execution slots of a host.
    /// </summary>
    public interface IWorkResource
    {
        bool GetWorkResource(IWorkObject workObj);
        void ReleaseWorkResource(IWorkObject workObj);
        bool GetExecutiongResource(IWorkObject workObj);
        void ReleaseExecutingResource(IWorkObject workObj);
        bool HasFreeResourcesForJobPolling();
    }

    public interface IStorageHelper
    {
        string DataFolder { get; }
        void InitDataFolder();
    }

    /// <summary>
    /// Runs one device-programmer work item on its radio.
    /// </summary>
    public interface IJobExecutor
    {
        IWorkObject WorkObject { get; }
        void Run(IOperationEventHandler progress);
    }

    /// <summary>
    /// Progress of a radio operation.
    /// </summary>
    public interface IOperationEventHandler
    {
        void OnProgress(int percentComplete, Pritatro.Common.Communication.CommonUtil.ProgressStatus status);
    }
}
