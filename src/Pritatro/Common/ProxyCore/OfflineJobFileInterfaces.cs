/*
 * Declares two offline-job contracts. IOfflineJobFileHelper covers the file work for a job:
 * decrypting and encrypting its packages, clearing or forcibly removing its files, and backing up
 * or restoring the cached uploading file. IOfflineJobFileRepository repeats much of that set and
 * adds duplicate detection, downloads, and status queries such as whether a job is offline,
 * downloaded, or shares a serial number. Implementations of the two must agree, since many shared
 * members have matching signatures. OfflineJobListCache is a settable property on the helper but a
 * method on the repository.
 */
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Proxy.Model;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using System.Collections.Generic;

namespace Pritatro.Common.ProxyCore
{
    public interface IOfflineJobFileHelper
    {
        void DeleteDecryptedFiles(string jobUuid);
        bool DecryptJobFiles(string jobUuid, string inPackageName);
        /// <summary>
        /// The batch form takes summaries; EncryptOfflineJob below works on one job by UUID and
        /// package name.
        /// </summary>
        void EncryptOfflineJobs(List<OfflineJobInfoSummary> successedJobList);
        void EncryptOfflineJob(string jobUuid, string packageName);
        void ClearFilesOfJob(string jobUuid, string packageName);
        List<OfflineJobInfoSummary> GetOfflineJobInfoList();
        void SaveOfflineInfo(OfflineJobInfoSummary jobInfo);
        /// <summary>
        /// The clientEventType argument is passed along with the job UUID.
        /// </summary>
        void RemoveOfflineFilesForcibly(string jobUuid, ClientEventType clientEventType);
        ProxyWorkObject GetWorkItem(string jobUuid, string packageName);
        void BackUpCachedUploadingFile(ProxyWorkObject workItem);
        void RestoreUpCachedUploadingFile(string targetPath);
        OfflineJobInfoSummary GetOfflineJobInfo(string jobUuid);
        void DownloadJobSequenceCheckConnectionTimely(OfflineJobInfoSummary item);
        List<OfflineJobInfoSummary> OfflineJobListCache { get; set; }
    }

    public interface IOfflineJobFileRepository
    {
        void ClearFilesOfJob(string jobUuid, string packageName);
        /// <summary>
        /// localOfflineJobs is optional and defaults to null.
        /// </summary>
        List<OfflineJobInfoSummary> FindDuplicatedItem(List<OfflineJobInfoSummary> itemsToCheck, List<OfflineJobInfoSummary> localOfflineJobs = null);
        List<OfflineJobInfoSummary> FindAllDuplicatedItems(OfflineJobInfoSummary item);
        OfflineJobInfoSummary GetJobInfo(string jobUuid);
        List<OfflineJobInfoSummary> GetOfflineJobInfoList();
        bool IsDownloadedOfflineJob(string offlineJobUuid);
        /// <summary>
        /// Besides the bool result, reports the matching job's UUID and package name through out
        /// parameters.
        /// </summary>
        bool HasNotStartedDownloadedOfflineJob(string deviceId, out string offlineJobUuid, out string offlineJobPackageName);
        bool HasOfflineJobOfSameSerialNumber(ProxyWorkObject workItem);
        bool IsOfflineJob(string jobUuid);
        ProxyWorkObject GetWorkItem(string jobUuid, string packageName);
        bool DecryptJobFiles(string jobUuid, string inPackageName);
        void SaveOfflineInfo(OfflineJobInfoSummary jobInfo);
        void DeleteDecryptedFiles(string jobUuid);
        void EncryptOfflineJob(string jobUuid, string packageName);
        List<OfflineJobInfoSummary> DownloadOfflineJob(List<OfflineJobInfoSummary> selectedItems);
        List<string> ListRmServerCanceledOrDeletedOfflineJob();
        void RestoreUpCachedUploadingFile(string targetPath);
        void BackUpCachedUploadingFile(ProxyWorkObject workItem);
        void RemoveOfflineFilesForcibly(string jobUuid, ClientEventType clientEventType);
        List<OfflineJobInfoSummary> OfflineJobListCache();
    }
}
