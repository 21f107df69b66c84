/*
 * WCF service contracts that GUI clients call. Both contracts name
 * IGuiItemChangedCallbackContract, so the service can push changes back over a duplex channel.
 * IExecutorGUIOperation holds session and connectivity operations. IGuiWcfContract extends it with
 * job control, offline job listing, download and cancellation, and device scanning.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Pritatro.Common.GuiWcfContract
{
    [ServiceContract(CallbackContract = typeof(IGuiItemChangedCallbackContract))]
    public interface IExecutorGUIOperation
    {
        /// <summary>
        /// No IsOneWay, so each call blocks until the service replies, and service faults surface
        /// at the caller.
        /// </summary>
        [OperationContract]
        void OpenSession(Guid clientId);

        [OperationContract]        
        void EndSession(Guid clientId);

        [OperationContract]
        bool Ping(Guid clientId);

        [OperationContract]
        int PingRMServer(string ITMServerName, string ITMServerPort, string oneTimePassword, bool serviceMode, string SelectedAuthMethod, string CruncherCpsPath);
                
    }
    
    /// <summary>
    /// The callback contract is repeated here because WCF requires a derived contract's callback to
    /// be the same as, or derive from, its base's callback.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IGuiItemChangedCallbackContract))]
    public interface IGuiWcfContract : IExecutorGUIOperation
    {        
        [OperationContract]
        PACType QueryPACType();

        [OperationContract]
        void ExectueJob(Guid workId);

        [OperationContract]
        void CancelJob(Guid workId);

        /// <summary>
        /// The list and its items are serialized in both directions. Any change the service makes
        /// reaches the caller only through the returned list, and the same holds for
        /// DownloadOfflineJob and StopJobsAndClearFiles_WhileImportExport.
        /// </summary>
        [OperationContract]
        List<OfflineJobInfoSummary> CancelOfflineJobs(List<OfflineJobInfoSummary> jobsToBeCanceled);

        [OperationContract]
        void ConfirmationSettingChanged(bool needConfirm, Guid clientId);

        /// <summary>
        /// The local and RM server listings return the same summary type, so one client model can
        /// show both.
        /// </summary>
        [OperationContract]
        List<OfflineJobInfoSummary> ListJobsForOfflineProgramming_FromLocal();

        [OperationContract]
        List<OfflineJobInfoSummary> ListJobsForOfflineProgramming_FromRMServer();

        [OperationContract]
        List<OfflineJobInfoSummary> FindAllDuplicatedItems(OfflineJobInfoSummary currentJob);

        [OperationContract]
        bool IsOfflineJobStoredLocally(string uuid);

        [OperationContract]
        bool hasPendingOfflineJob();

        [OperationContract]
        bool GetRMServerStatus();

        [OperationContract]
        List<OfflineJobInfoSummary> DownloadOfflineJob(List<OfflineJobInfoSummary> SelectedItems);

        [OperationContract]
        bool AskDpIfConnectedToServer();

        [OperationContract]
        bool AskDpIfWorkingOnWiredMode();

        [OperationContract]
        bool AtLeastOneJobIsRunning();

        [OperationContract]
        bool JobIsRunning(string jobUUID);
        
        [OperationContract]
        List<OfflineJobInfoSummary> StopJobsAndClearFiles_WhileImportExport(List<OfflineJobInfoSummary> jobsToClearFiles);

        /// <summary>
        /// ConnectionType and DeviceInfo cross the service boundary, so both must be serializable
        /// by the data contract serializer.
        /// </summary>
        [OperationContract]
        List<DeviceInfo> ScanConnectedDevices(ConnectionType connectionType);
    }
}
