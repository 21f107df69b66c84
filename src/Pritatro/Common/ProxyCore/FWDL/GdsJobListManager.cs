/*
 * Keeps an in-memory list of GDS jobs, each identified by a talkgroup ID and holding its radios
 * keyed by serial number. It also keeps a dictionary of talkgroups whose availability and security
 * group URI are filled from the PM trunking list. CreateNewJob reuses a matching job or claims the
 * first Available talkgroup, and StartJob uploads firmware to the GDG when needed and starts a
 * broadcast. Radios are then added, updated from GDG status, failed or removed, and each step also
 * updates the PM datagroup assignment, the XCMP queues and the server job. ReCreateNewJob rebuilds
 * jobs after a restart from persisted work objects by matching them against GDG active and
 * inactive sessions. Two static locks, shared by every instance, are taken around job list and
 * talkgroup dictionary access.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
#region library reference

using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CustomException;
using Pritatro.Executor.CommonUtility;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.RMServer;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using SSLMangrComp;
using SSLMangrComp.Packets;

#endregion library reference

namespace Pritatro.Common.ProxyCore.FWDL
{
    /// <summary>
    /// Static fields such as the locks belong to the type rather than to an instance, so they are
    /// not part of a serialized instance; the job list, talkgroups and controllers are instance
    /// fields.
    /// </summary>
    [Serializable]
    public class GdsJobListManager
    {
        /// <summary>
        /// A talkgroup read from PM starts as Available and can be handed to a new job. It becomes
        /// Active once a job claims it and goes back to Available when RemoveJobfromList removes
        /// that job. An Active entry survives a PM refresh even if PM no longer lists it.
        /// </summary>
        public enum TalkgroupAvailability
        {
            Available,
            Active,
            Unknown
        };

        /// <summary>
        /// GetJob, GetGdsTalkGroupForJobType and CreateNewJob all take the first job that matches,
        /// so list order decides which job wins when two share a talkgroup ID or job type.
        /// </summary>
        private ObservableCollection<GdsJob> GdsJobList = new ObservableCollection<GdsJob>();
        private static object InstanceLock = new object();
        /// <summary>
        /// Taken around job list reads and changes; because it is static, callers on different
        /// instances still wait on the same lock.
        /// </summary>
        private static object GdsListLock = new object();
        /// <summary>
        /// Taken by the talkgroup lookup and update methods; it is separate from GdsListLock, so
        /// CreateNewJob holds GdsListLock while these methods take this one inside it.
        /// </summary>
        private static object TalkGroupListLock = new object();
        /// <summary>
        /// Created in the constructor from PN connection info and replaceable through the
        /// GdgController property; every GDG call in this class goes through it and blocks on the
        /// task's Result.
        /// </summary>
        private IASTRO_GDS_Controller gdgController;
        private IASTRO_PM_Controller pmController;
        /// <summary>
        /// Maps a talkgroup ID to its availability and PM security group reference URI.
        /// populateTalkgroupsFromPM fills it, CreateNewJob and ReCreateNewJob mark entries Active,
        /// and RemoveJobfromList frees them again.
        /// </summary>
        private Dictionary<int, TalkgroupValues> Talkgroups;
        /// <summary>
        /// Holds the last list read from PM and is replaced by each populateTalkgroupsFromPM call.
        /// </summary>
        private ASTRO_FWDL_TrunkingDataGroupList trunkingList;

        protected IServiceFactory _serviceFactory;
        /// <summary>
        /// Holds the IDPJobService passed to the constructor; UpdateFWDLJobWithRadioProgressAsync
        /// casts it back to that interface for the progress call, while UploadErrorCodeAsync uses
        /// it through IJobService.
        /// </summary>
        protected IJobService _dpJobService;
        /// <summary>
        /// Used only by ClearFiles, through a null-conditional call, to drop a job's temporary
        /// packages.
        /// </summary>
        private readonly PackagesDepository _packagesDepository;
        private readonly ICommonLog _logger;


        public GdsJobListManager(PackagesDepository packagesDepository,  IDPJobService jobService, AppConfiguration appConfiguration, ICommonLog logger)
        {
            
            _dpJobService = jobService;
            _logger = logger;

            // The same FQDN is passed to both controllers.
            string FQDN = DPDeviceService.GetFQDN();
            Talkgroups = new Dictionary<int, TalkgroupValues>();

            //connect to GDG and PM
            string gdgIP = "";
            string gdgPort = "";
            string pmIP = "";
            string pmPort = "";

            try
            {
                PNConnectionInfo gdgPnInfo = DPDeviceService.GetPnConnetionInfor(appConfiguration.GDGName, "", SubscriptionType.All);
                string gdgPrefix = "https://";
                string gdgHostname = "";
                if (gdgPnInfo != null)
                {
                    gdgHostname = gdgPnInfo.PNConnectionConfig.hostName.ToString();
                    gdgPort = gdgPnInfo.PNConnectionConfig.PnPort.ToString();
                }
                gdgIP = gdgPrefix + gdgHostname;
                PNConnectionInfo pmPnInfo = DPDeviceService.GetPnConnetionInfor(appConfiguration.PMName, "", SubscriptionType.All);
                string PmPrefix = "https://";
                string pmHostname = "";
                if (pmPnInfo != null)
                {
                    pmHostname = pmPnInfo.PNConnectionConfig.hostName.ToString();
                    pmPort = pmPnInfo.PNConnectionConfig.PnPort.ToString();
                }
                pmIP = PmPrefix + pmHostname;
                // Both controllers are created only after both lookups have finished, so an
                // exception in either lookup leaves both unset.
                gdgController = new ASTRO_GDS_Controller(FQDN, gdgIP, gdgPort, appConfiguration, logger);
                pmController = new ASTRO_PM_Controller(FQDN, pmIP, pmPort, appConfiguration, logger);
            }
            catch (Exception ex)
            {
                _logger.Loging(String.Format("FWDL : Exception occurred when connecting to GDG or PM"), LogLevel.ERROR);
            }
            // This assignment is outside the try block, so the depository is set even when
            // connecting failed.
            _packagesDepository = packagesDepository;
        }

        /// <summary>
        /// The setter replaces the instance that every later PM call in this class uses.
        /// </summary>
        public IASTRO_PM_Controller PmController
        {
            get { return pmController; }
            set { pmController = value; }
        }

        public IASTRO_GDS_Controller GdgController
        {
            get { return gdgController; }
            set { gdgController = value; }
        }

        /// <summary>
        /// ToList runs under the lock and returns a new list, so callers can enumerate it while
        /// jobs are added or removed; the GdsJob objects in it are the same instances the manager
        /// keeps using.
        /// </summary>
        public List<GdsJob> ListOfGdsJobs
        {
            get { lock(GdsListLock) { return GdsJobList.ToList(); } }
        }

        // Populates the dictionary Talkgroups from the TrunkingList obtained from PM
        public void populateTalkgroupsFromPM()
        {

            // Get latest trunkingList from PM
            try
            {
                _logger.Loging(String.Format("FWDL : Attempting to populate talkgroups from PM"), LogLevel.INFO);
                trunkingList = pmController.populateTrunkingList();
            }
            catch (Exception exception)
            {
                _logger.Loging(String.Format("FWDL : Exception occurred when connecting to PM"), LogLevel.ERROR);
                // Every failure reading from PM is reported with this single error code.
                // CreateNewJob and ReCreateNewJob rethrow it, and the talkgroup dictionary is left
                // as it was.
                throw new CommonException( CommonErrorCode.ErrorDPServicePnConnectionInfoUpdated);
            }

            // Insert Talkgroup Numbers and Datagroup URIs from trunkingList to Talkgroups if not already in dictionary
            foreach (TrunkingDataGroupListTrunkingDataGroup dataGroup in trunkingList)
            {
                // SetTalkGroupValues adds unknown IDs as Available, but for IDs already present it
                // updates only the URI. A talkgroup already claimed as Active therefore keeps that
                // state through the refresh.
                SetTalkGroupValues(dataGroup.objectId, TalkgroupAvailability.Available, dataGroup.securitygroupRefUri);
            }

            // Remove talkgroup entries from dictionary that are in available state and aren't in PM anymore
            removeTalkGroupToTalkGroupDictionary(trunkingList);
        }

        // Adds TalkgroupID to Talkgroups dictionary
        public void AddTalkGroupToTalkGroupDictionary(int tg, TalkgroupValues tgValues)
        {
            // An ID that is already present keeps its existing values; the passed ones are dropped
            // rather than replacing them.
            if (!(Talkgroups.ContainsKey(tg)))
            {
                Talkgroups.Add(tg, tgValues);
            }
        }

        // Remove talkgroupID from Talkgroups dictionary
        public void removeTalkGroupToTalkGroupDictionary(ASTRO_FWDL_TrunkingDataGroupList trunkingTalkgroupList)
        {
            // The loop runs over a ToList copy so entries can be removed while iterating. An entry
            // is kept if PM still lists it or if it is Active, so a talkgroup in use by a job is
            // not dropped by a refresh.
            foreach(KeyValuePair<int, TalkgroupValues> entry in Talkgroups.ToList())
            {
                if(!(trunkingTalkgroupList.ContainsTalkgroup(trunkingTalkgroupList, entry.Key)) && entry.Value.availability != TalkgroupAvailability.Active)
                {
                    Talkgroups.Remove(entry.Key);
                }
            }
        }

        // Adds a new job to the list
        public bool AddJobtoList(GdsJob job)
        {
            // A null job is rejected; no check is made for another job with the same talkgroup ID.
            if (job == null) return false;
            lock (GdsListLock)
            {
                GdsJobList.Add(job);
            }
            return true;
        }

        // Removes specified job from the list
        public bool RemoveJobfromList(GdsJob job)
        {
            if (job == null) return false;
            // Only a job with no radios is removed. Before removal its talkgroup is set back to
            // Available with an empty URI so GetNextGdsTalkgroupID can hand it out again. The
            // dictionary indexer throws KeyNotFoundException if the job's talkgroup ID has no
            // entry.
            if (job.RadioList.Count() == 0)
            {
                lock (TalkGroupListLock)
                {
                    Talkgroups[job.GdsTalkGroupID].availability = TalkgroupAvailability.Available;
                    // The emptied URI is filled in again by the next populateTalkgroupsFromPM
                    // call, which CreateNewJob makes before claiming a talkgroup.
                    Talkgroups[job.GdsTalkGroupID].securitygroupRefUri = "";
                }
                lock (GdsListLock)
                {
                    // Returns the List.Remove result, which is false when the job is not in the
                    // list.
                    return GdsJobList.Remove(job);
                }
            }
            else return false;
        }

        // Counts the number of jobs in the list
        public int CountJobs()
        {
            lock(GdsListLock)
            {
                return GdsJobList.Count();
            }
        }

        // Gets the next available Talkgroup ID
        public int GetNextGdsTalkgroupID()
        {
            // Returns the first Available entry in dictionary enumeration order, which is not
            // sorted by ID, and returns 0 when none is free. The entry is not marked Active here,
            // so two calls with no claim in between return the same ID.
            lock(TalkGroupListLock) {
                foreach (KeyValuePair<int, TalkgroupValues> entry in Talkgroups)
                {
                    if (entry.Value.availability.Equals(TalkgroupAvailability.Available))
                    {
                        return entry.Key;
                    }
                }
            }
            return 0;
        }

        public string getSecurityRefUriFromTalkgroupList(int talkgroupID)
        {
            string securityRefUri = "";
            lock (TalkGroupListLock)
            {
                // An unknown ID gives an empty string; this includes 0 when GetNextGdsTalkgroupID
                // found no free talkgroup.
                if (Talkgroups.Count > 0 && Talkgroups.ContainsKey(talkgroupID))
                {
                    securityRefUri = Talkgroups[talkgroupID].securitygroupRefUri;
                }
            }
            return securityRefUri;
        }

        /// <summary>
        /// Returns the talkgroup ID for a job with the given firmware and language pack. It reuses
        /// an existing Ready, Running or Idle job with the same four values, or else creates one on
        /// the next Available talkgroup. The lookup, PM refresh and claim all run under
        /// GdsListLock, so concurrent callers in this process are serialized here. The fwFiles and
        /// langPackFiles lists are stored on the job as passed, and may be null.
        /// </summary>
        public int CreateNewJob(enumFirmwareFlavor fw, string fw_version, enumLanguagePack lp = enumLanguagePack.NONE, string lp_version = "00.00.00", List<RadioImage> fwFiles = null, List<LanguagePackBase> langPackFiles = null)
        {
            GdsJob job = new GdsJob();

            //search for job in job list based on filters
            //if so return the GdsTalkGroupID of the job

            _logger.Loging(String.Format("FWDL : Create New GDG job : FW flavor {0}, FW version {1}, Language Pack {2}, Languagepack version {3}"
                , fw, fw_version, lp, lp_version), LogLevel.INFO);

            lock (GdsListLock)
            {
                // All four values must match: flavor, firmware version, language pack and language
                // pack version. A matching job that is Paused or Completed is not reused, so a new
                // job and talkgroup are created for the same values.
                if ((job = GdsJobList.FirstOrDefault(x => x.FirmwareFlavor == fw && x.FirmwareVersion == fw_version && x.LanguagePack == lp && x.LanguagePackVersion == lp_version)) != null)
                {
                    if ((job.CurrentGdsState == enumGdsState.Ready) || (job.CurrentGdsState == enumGdsState.Running) || (job.CurrentGdsState == enumGdsState.Idle))
                    {
                        _logger.Loging(String.Format("FWDL : Found the existing GDG job with talkgroup ID: {0} and current state: {1}", job.GdsTalkGroupID, job.CurrentGdsState), LogLevel.INFO);
                        return job.GdsTalkGroupID;
                    }
                }
                try
                {
                    // Talkgroups are refreshed before one is claimed. Because
                    // populateTalkgroupsFromPM reports every PM read failure with the rethrown
                    // code, a PM failure ends CreateNewJob with an exception instead of a job on a
                    // possibly outdated talkgroup set.
                    populateTalkgroupsFromPM();
                }
                catch (CommonException tgError)
                {
                    if (tgError.ErrorCode == CommonErrorCode.ErrorDPServicePnConnectionInfoUpdated)
                    {
                        throw;
                    }
                }
                // GetNextGdsTalkgroupID is called once for the ID and again for the URI lookup.
                // With no free talkgroup both calls give 0, so the job gets ID 0 and an empty URI.
                GdsJob newJob = new GdsJob()
                {
                    FirmwareFlavor = fw,
                    FirmwareVersion = fw_version,
                    LanguagePack = lp,
                    LanguagePackVersion = lp_version,
                    GdsTalkGroupID = GetNextGdsTalkgroupID(),
                    UpgradeImages = fwFiles,
                    LangPacks = langPackFiles,
                    pmSecurityRefUri = getSecurityRefUriFromTalkgroupList(GetNextGdsTalkgroupID()),
                };

                // The job is listed and its talkgroup claimed only when the CreatedJob transition
                // yields Ready; otherwise it is discarded but its talkgroup ID is still returned.
                if (enumGdsState.Ready == newJob.MoveNext(enumGdsAction.CreatedJob))
                {
                    if (!AddJobtoList(newJob))
                    {
                        newJob.GdsTalkGroupID = 0;
                    }
                    // Marking the talkgroup Active keeps GetNextGdsTalkgroupID from handing it out
                    // again and keeps the next PM refresh from removing it; an ID with no
                    // dictionary entry is ignored.
                    SetTalkGroupAvailability(newJob.GdsTalkGroupID, TalkgroupAvailability.Active);
                }
                return newJob.GdsTalkGroupID;
            }
        }

        /// <summary>
        /// Rebuilds the job list from persisted work objects. A radio whose codeplug write had not
        /// finished is placed, marked FWDLFailed, into a matching or rebuilt job, and its server
        /// job is failed. A radio past that point rejoins a Running job with its talkgroup, or a
        /// job rebuilt from a matching GDG active session, or a matching inactive session whose
        /// broadcast is restarted. A radio with none of these is failed. Jobs with a PM datagroup
        /// assignment are then synced with PM.
        /// </summary>
        public void ReCreateNewJob(List<ProxyWorkObject> fwdlActiveJobs)
        {
            // An empty list returns at once, without a PM refresh or any GDG call.
            if (fwdlActiveJobs.Count > 0)
            {
                List<ASTRO_FWDL_GdsSessionReply> gdgActiveJobs = new List<ASTRO_FWDL_GdsSessionReply>();
                List<ASTRO_FWDL_GdsSessionReply> gdgInActiveJobs = new List<ASTRO_FWDL_GdsSessionReply>();

                try
                {
                    // Talkgroups are refreshed first so that getSecurityRefUriFromTalkgroupList
                    // can return URIs for the jobs rebuilt below.
                    populateTalkgroupsFromPM();
                }
                catch (CommonException ce)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred when populating talkgroups from PM"), LogLevel.ERROR);
                    if (ce.ErrorCode == CommonErrorCode.ErrorDPServicePnConnectionInfoUpdated)
                    {
                        throw ce;
                    }
                }

                try
                {
                    // Result blocks until each GDG call finishes. If the second call throws, the
                    // active list already read is kept and the inactive list stays empty, so only
                    // active sessions can be matched.
                    gdgActiveJobs = gdgController.getAllActiveJobsFromGDG().Result;
                    gdgInActiveJobs = gdgController.getAllInActiveJobsFromGDG().Result;
                }
                catch (Exception ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred when recreating jobs and getting active or inactive GDG jobs"), LogLevel.ERROR);
                }

                foreach (ProxyWorkObject workObj in fwdlActiveJobs)
                {
                    GdsJob job = null;
                    // Work objects without a JobSummary are skipped entirely.
                    if (workObj.JobSummary != null)
                    {
                        // Radios whose codeplug write had not completed are not resumed; they are
                        // kept in a job only as FWDLFailed entries, and their server job is failed
                        // below.
                        if (!workObj.JobSummary.IsFwdlCodeplugWriteCompleted.Value)
                        {
                            DeviceInfo devInfo = new DeviceInfo();
                            try
                            {
                                // FWDLFailed is set on the object returned by CloneDevInfo. If
                                // cloning throws, the log message and the radio list entry use the
                                // blank DeviceInfo created above.
                                devInfo = devInfo.CloneDevInfo(workObj.DevInfo);
                                devInfo.GdgJobRadioStatusInfo.RadioJobState = GdgJobRadioState.FWDLFailed;
                            }
                            catch (Exception Ex)
                            {
                                _logger.Loging(String.Format("FWDL : Exception occurred when copying Device Information on restarting the DP for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.ERROR);
                            }
                            //try to find the matching gds job
                            job = GetJob(workObj.JobSummary.GroupDataJobId.Value);
                            // The job found by talkgroup ID is reused only if its firmware version
                            // and flavor also match the summary; the summary's flavor number is
                            // converted with TranslateEnumFirmwareFlavor. Dictionary.Add throws if
                            // the serial number is already in that job.
                            if (job != null && job.FirmwareVersion == workObj.JobSummary.FirmwareVer && job.FirmwareFlavor == TranslateEnumFirmwareFlavor(workObj.JobSummary.FwdlFirmwareFlavorType.Value))
                            {
                                job.RadioList.Add(devInfo.SerialNumber, devInfo);
                            }
                            else
                            {
                                // This rebuilt job does not go through MoveNext and its talkgroup
                                // is not marked Active, unlike the jobs rebuilt from GDG sessions
                                // below.
                                GdsJob newJob = this.CreateRestartedGdsJob(workObj);
                                newJob.RadioList.Add(devInfo.SerialNumber, devInfo);
                                if (!AddJobtoList(newJob))
                                {
                                    _logger.Loging(String.Format("FWDL : Could not add Job with TG: {0} on the GDG for DP restart for Radio S/N: {1} ID: {2}", newJob.GdsTalkGroupID, devInfo.SerialNumber, devInfo.RadioID), LogLevel.INFO);
                                }
                            }
                            // RadioJobFailed uploads the error on a background task, which also
                            // removes the radio from its job unless the radio is a restart job.
                            RadioJobFailed(workObj.JobSummary.SerialNumber, CommonErrorCode.ReCreateNewJobFailure);
                        }
                        else
                        {
                            //try to find the matching gds job, based on talkgroup Id
                            job = GetJob(workObj.JobSummary.GroupDataJobId.Value);
                            //firmware is running on GDG and radio is already tracked as transferred in job
                            if (job != null && job.CurrentGdsState == enumGdsState.Running)
                            {
                                // The radio rejoins the Running job through
                                // AddRecreatedRadioToExistingJob; if that fails, the server job is
                                // failed.
                                if (!AddRecreatedRadioToExistingJob(workObj, job.GdsTalkGroupID))
                                {
                                    RadioJobFailed(workObj.JobSummary.SerialNumber, CommonErrorCode.ReCreateNewJobFailure);
                                }
                            }
                            else
                            {   //no gds
                                //first try to find the matching gds job that is running, based on firmware type
                                bool found = true;
                                // found stays true until an active GDG session matches this radio,
                                // and a true value then sends the radio on to the inactive
                                // sessions.
                                if (gdgActiveJobs.Count > 0)
                                {
                                    foreach (ASTRO_FWDL_GdsSessionReply gdgJob in gdgActiveJobs)
                                    {
                                        if (RadioMatchesGdgJob(gdgJob, workObj))
                                        {
                                            //found a match
                                            found = false;
                                            // The rebuilt job takes talkgroup, versions and
                                            // datagroup assignment from the summary, and flavor,
                                            // file ID and session ID from the GDG reply. A reply
                                            // value that does not parse as an integer leaves that
                                            // field at its earlier value; for example,
                                            // firmwareType "13" sets ASTRO_MDL.
                                            GdsJob recrGdsJob = CreateRestartedGdsJob(workObj);
                                            int fw_type = 0;
                                            if (Int32.TryParse(gdgJob.firmwareType, out fw_type))
                                            {
                                                recrGdsJob.FirmwareFlavor = TranslateEnumFirmwareFlavor(fw_type);
                                            }
                                            int fileid = 0;
                                            int sessionid = 0;
                                            if (Int32.TryParse(gdgJob.fileID, out fileid))
                                            {
                                                recrGdsJob.GdsFileId = fileid;
                                            }
                                            if (Int32.TryParse(gdgJob.sessionID, out sessionid))
                                            {
                                                recrGdsJob.GdsJobSessionID = sessionid;
                                            }

                                            recrGdsJob.pmSecurityRefUri = this.getSecurityRefUriFromTalkgroupList(recrGdsJob.GdsTalkGroupID);
                                            var foundJob = false;
                                            // CreatedJob must yield Ready before the job is
                                            // listed. StartedJob then moves it on without calling
                                            // StartJob, so no GDG upload or broadcast is made for
                                            // a session that is already active. foundJob ends
                                            // false, and the radio is failed, if any of these
                                            // steps does not succeed.
                                            if (enumGdsState.Ready == recrGdsJob.MoveNext(enumGdsAction.CreatedJob))
                                            {
                                                if (foundJob = AddJobtoList(recrGdsJob))
                                                {
                                                    recrGdsJob.MoveNext(enumGdsAction.StartedJob);
                                                    foundJob = AddRecreatedRadioToExistingJob(workObj, recrGdsJob.GdsTalkGroupID);
                                                }
                                            }
                                            if (!foundJob)
                                            {
                                                RadioJobFailed(workObj.JobSummary.SerialNumber, CommonErrorCode.ReCreateNewJobFailure);
                                            }
                                            // The talkgroup is marked Active whether or not the
                                            // radio could be added; the break means only the first
                                            // matching active session is used.
                                            SetTalkGroupAvailability(recrGdsJob.GdsTalkGroupID, TalkgroupAvailability.Active);
                                            break;
                                        }
                                    }
                                }
                                //next try to find the matching gds job that is inactive, based on firmware type
                                if (found)
                                {
                                    // Inactive GDG sessions are matched the same way. For a match
                                    // the broadcast is restarted on the GDG before the job is
                                    // listed, and a refused or failed restart fails the radio.
                                    // breakVar records whether any session matched at all.
                                    if (gdgInActiveJobs.Count > 0)
                                    {
                                        bool breakVar = false;
                                        foreach (ASTRO_FWDL_GdsSessionReply gdgJob in gdgInActiveJobs)
                                        {
                                            if (RadioMatchesGdgJob(gdgJob, workObj))
                                            {
                                                //found a match
                                                breakVar = true;
                                                GdsJob recrGdsJob = CreateRestartedGdsJob(workObj);
                                                int fw_type = 0;
                                                if (Int32.TryParse(gdgJob.firmwareType, out fw_type))
                                                {
                                                    recrGdsJob.FirmwareFlavor = TranslateEnumFirmwareFlavor(fw_type);
                                                }
                                                int fileid = 0;
                                                int sessionid = 0;
                                                if (Int32.TryParse(gdgJob.fileID, out fileid))
                                                {
                                                    recrGdsJob.GdsFileId = fileid;
                                                }
                                                if (Int32.TryParse(gdgJob.sessionID, out sessionid))
                                                {
                                                    recrGdsJob.GdsJobSessionID = sessionid;
                                                }
                                                recrGdsJob.pmSecurityRefUri = this.getSecurityRefUriFromTalkgroupList(recrGdsJob.GdsTalkGroupID);
                                                var result = false;
                                                try
                                                {
                                                    // Result blocks; an exception leaves result false
                                                    // and is handled below the same way as a refused
                                                    // restart.
                                                    result = gdgController.StartGdgBroadcast(recrGdsJob).Result;

                                                }
                                                catch (Exception Ex)
                                                {
                                                    _logger.Loging(String.Format("FWDL : Exception occured restarting inactive job"), LogLevel.ERROR);
                                                }
                                                if (result)
                                                {
                                                    bool foundJobInactive = false;
                                                    //debug info
                                                    _logger.Loging(String.Format("FWDL : Restarted Inactive Job with TG: {0} on the GDG", recrGdsJob.GdsTalkGroupID), LogLevel.INFO);
                                                    if (enumGdsState.Ready == recrGdsJob.MoveNext(enumGdsAction.CreatedJob))
                                                    {
                                                        if (foundJobInactive = AddJobtoList(recrGdsJob))
                                                        {
                                                            recrGdsJob.MoveNext(enumGdsAction.StartedJob);
                                                            foundJobInactive = AddRecreatedRadioToExistingJob(workObj, recrGdsJob.GdsTalkGroupID);
                                                        }
                                                    }
                                                    if (!foundJobInactive)
                                                    {
                                                        RadioJobFailed(workObj.JobSummary.SerialNumber, CommonErrorCode.ReCreateNewJobFailure);
                                                    }
                                                    SetTalkGroupAvailability(recrGdsJob.GdsTalkGroupID, TalkgroupAvailability.Active);
                                                    break;
                                                }
                                                else
                                                {
                                                    RadioJobFailed(workObj.JobSummary.SerialNumber, CommonErrorCode.ReCreateNewJobFailure);
                                                    _logger.Loging(String.Format("FWDL : Exception occurred when trying to restart an inactive GDG job with TG: {0}", recrGdsJob.GdsTalkGroupID), LogLevel.ERROR);
                                                    break;
                                                }
                                            }
                                        }
                                        // No inactive session matched this radio, so its server
                                        // job is failed.
                                        if(!breakVar)
                                        {
                                            RadioJobFailed(workObj.JobSummary.SerialNumber, CommonErrorCode.ReCreateNewJobFailure);
                                        }
                                    }
                                    //if there are no inactive jobs, create a new job, add this radio to group
                                    else
                                    {
                                        // With no inactive sessions at all, the radio is placed as
                                        // FWDLFailed into a job rebuilt from its summary and its
                                        // server job is failed, as for an unfinished codeplug
                                        // write.
                                        DeviceInfo devInfo = new DeviceInfo();
                                        GdsJob firmwareJob = CreateRestartedGdsJob(workObj);
                                        try
                                        {
                                            devInfo = devInfo.CloneDevInfo(workObj.DevInfo);
                                            devInfo.GdgJobRadioStatusInfo.RadioJobState = GdgJobRadioState.FWDLFailed;
                                        }
                                        catch (Exception Ex)
                                        {
                                            _logger.Loging(String.Format("FWDL : Exception occurred when copying Device Information on restarting the DP for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.ERROR);
                                        }
                                        firmwareJob.RadioList.Add(devInfo.SerialNumber, devInfo);
                                        if (!AddJobtoList(firmwareJob))
                                        {
                                            _logger.Loging(String.Format("FWDL : Could not add Job with TG: {0} on the GDG for DP restart for Radio S/N: {1} ID: {2}", firmwareJob.GdsTalkGroupID, devInfo.SerialNumber, devInfo.RadioID), LogLevel.INFO);
                                        }
                                        RadioJobFailed(workObj.JobSummary.SerialNumber, CommonErrorCode.ReCreateNewJobFailure);
                                    }
                                }
                            }
                        }
                    }
                }

                // Covers every listed job, not only those rebuilt above. Each job whose
                // DataGroupRadioAssignmentID is not -1 is sent to PM with the same AddRemoveRadio
                // call AddRadioToExistingJob makes after adding a radio. The returned ID is
                // discarded here.
                foreach (GdsJob newGdsJob in GdsJobList)
                {
                    try
                    {
                        if (newGdsJob.DataGroupRadioAssignmentID != -1)
                        {
                            var result = pmController.AddRemoveRadio(newGdsJob, false).Result;
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Loging(String.Format("FWDL : Exception occurred syncing DataGroupAssignment in PM {0}", newGdsJob.DataGroupRadioAssignmentID), LogLevel.ERROR);
                    }
                }


            }
        }

        /// <summary>
        /// Builds a GdsJob from a persisted job summary without listing it. Firmware version,
        /// language pack, talkgroup ID and datagroup assignment come from the summary, and both
        /// image lists start empty. For example, GroupDataJobId 4021 becomes GdsTalkGroupID 4021.
        /// Flavor, file ID and session ID are not set here; ReCreateNewJob fills them from a GDG
        /// reply when there is one.
        /// </summary>
        public GdsJob CreateRestartedGdsJob(ProxyWorkObject workObj)
        {
            _logger.Loging(String.Format("FWDL : Creating restarted GDS Job for Radio S/N: {0} ID: {1}", workObj.DevInfo.SerialNumber, workObj.DevInfo.RadioID), LogLevel.INFO);
            GdsJob restartedGdsJob = new GdsJob();
            if (workObj != null && workObj.JobSummary != null)
            {
                restartedGdsJob.FirmwareVersion = workObj.JobSummary.FirmwareVer;
                // The summary stores the language pack as an integer, which
                // TranslateEnumLanguagePack maps back to the enum.
                restartedGdsJob.LanguagePack = TranslateEnumLanguagePack(workObj.JobSummary.FwdLanguagePack.Value);
                restartedGdsJob.LanguagePackVersion = workObj.JobSummary.FwdLanguagePackVersion;
                restartedGdsJob.GdsTalkGroupID = workObj.JobSummary.GroupDataJobId.Value;
                restartedGdsJob.DataGroupRadioAssignmentID = workObj.JobSummary.DataGroupRadioAssignmentID.Value;
                restartedGdsJob.UpgradeImages = new List<RadioImage>();
                restartedGdsJob.LangPacks = new List<LanguagePackBase>();
            }
            return restartedGdsJob;
        }

        /// <summary>
        /// Compares the GDG reply's string fields with the summary. resourceID is compared with the
        /// talkgroup ID, version with the summary firmware version minus its first character, and
        /// firmwareType with the flavor number. For example, a summary version "R05.00.01" needs a
        /// reply version "05.00.01". A GroupDataJobId with no value converts to an empty string.
        /// </summary>
        public bool RadioMatchesGdgJob(ASTRO_FWDL_GdsSessionReply gdgJob, ProxyWorkObject workObj)
        {
            bool match = false;
            if (gdgJob.resourceID == workObj.JobSummary.GroupDataJobId.ToString())
            {
                if (gdgJob.version == workObj.JobSummary.FirmwareVer.Substring(1))
                {
                    if (gdgJob.firmwareType == workObj.JobSummary.FwdlFirmwareFlavorType.ToString())
                    {
                        match = true;
                    }
                }
            }
            return match;
        }

        /// <summary>
        /// Maps the four GDG firmware type numbers listed here to the enum, and any other number to
        /// NONE. The overload below is its inverse, so 11 gives ASTRO_ARCHIVE and ASTRO_ARCHIVE
        /// gives 11.
        /// </summary>
        public enumFirmwareFlavor TranslateEnumFirmwareFlavor(int gdgFirmwareType)
        {
            enumFirmwareFlavor flavor = enumFirmwareFlavor.NONE;
            switch (gdgFirmwareType)
            {
                case 7:
                    flavor = enumFirmwareFlavor.ASTRO_SCHEDULE;
                    break;
                case 9:
                    flavor = enumFirmwareFlavor.LOWERKEY_MDL;
                    break;
                case 11:
                    flavor = enumFirmwareFlavor.ASTRO_ARCHIVE;
                    break;
                case 13:
                    flavor = enumFirmwareFlavor.ASTRO_MDL;
                    break;
            }
            return flavor;
        }

        /// <summary>
        /// Inverse of the overload above. NONE and any flavor not listed give 0, which the integer
        /// overload maps back to NONE.
        /// </summary>
        public int TranslateEnumFirmwareFlavor(enumFirmwareFlavor gdgFirmwareFlavor)
        {
            int flavor = 0;
            switch (gdgFirmwareFlavor)
            {
                case enumFirmwareFlavor.ASTRO_MDL:
                    flavor = 13;
                    break;
                case enumFirmwareFlavor.LOWERKEY_MDL:
                    flavor = 9;
                    break;
                case enumFirmwareFlavor.ASTRO_ARCHIVE:
                    flavor = 11;
                    break;
                case enumFirmwareFlavor.ASTRO_SCHEDULE:
                    flavor = 7;
                    break;
            }
            return flavor;
        }

        /// <summary>
        /// Converts a stored integer by comparing it with each listed member's own value. An
        /// integer that matches none of them gives NONE rather than the undefined enum value a
        /// direct cast would produce.
        /// </summary>
        public enumLanguagePack TranslateEnumLanguagePack(int lp)
        {
            enumLanguagePack flavor = enumLanguagePack.NONE;
            switch (lp)
            {
                case (int)enumLanguagePack.NONE:
                    flavor = enumLanguagePack.NONE;
                    break;
                case (int)enumLanguagePack.CHS:
                    flavor = enumLanguagePack.CHS;
                    break;
                case (int)enumLanguagePack.EN:
                    flavor = enumLanguagePack.EN;
                    break;
                case (int)enumLanguagePack.ES:
                    flavor = enumLanguagePack.ES;
                    break;
                case (int)enumLanguagePack.FR:
                    flavor = enumLanguagePack.FR;
                    break;
                case (int)enumLanguagePack.NL:
                    flavor = enumLanguagePack.NL;
                    break;
                case (int)enumLanguagePack.RU:
                    flavor = enumLanguagePack.RU;
                    break;
                case (int)enumLanguagePack.TR:
                    flavor = enumLanguagePack.TR;
                    break;
            }
            return flavor;
        }

        /// <summary>
        /// Returns the talkgroup ID of the first job with these four values in any state, or 0 when
        /// there is none. Unlike CreateNewJob it neither filters by state nor creates a job. The
        /// cast to UInt16 is unchecked by default, so an ID of 70000 would come back as 4464.
        /// </summary>
        public UInt16 GetGdgTalkGroupForJobType(enumFirmwareFlavor fw, string fw_version
                                                                        , enumLanguagePack lp, string lp_version)
        {

            GdsJob job = null;
            UInt16 gds_id = 0;
            lock (GdsListLock)
            {
                job = GdsJobList.FirstOrDefault(x => x.FirmwareFlavor == fw && x.FirmwareVersion == fw_version && x.LanguagePack == lp && x.LanguagePackVersion == lp_version);
                if (job != null)
                {
                    gds_id = (UInt16)job.GdsTalkGroupID;
                }
            }
            return gds_id;
        }

        // Updates GDG Job's radioList, starts job, sends DeviceInfo to list, and starts listeners.
        /// <summary>  Starts a firmware distribution job for a Group Datagroup Service (GDS)
        /// </summary>
        /// <param name="nGdsTalkgroupID">Talkgroup ID of job getting started as it is used as the file ID on the GDG.
        /// </param>
        /// <returns> true if the firmware distribution was successfully started, false otherwise.
        /// </returns>
        public bool StartJob(int nGdsTalkgroupID)
        {
            bool result = true;
            GdsJob job = GetJob(nGdsTalkgroupID);
            if (job == null) return false;
            // Running, Paused and Completed jobs are refused, so StartJob cannot restart a
            // broadcast that is already running or a job that has ended.
            if (enumGdsState.Running == job.CurrentGdsState || enumGdsState.Paused == job.CurrentGdsState || enumGdsState.Completed == job.CurrentGdsState)
            {
                return false;
            }
            //check for existing file
            bool fileExists = false;
            // A nonzero GdsFileId means a file may already be on the GDG. The upload is skipped
            // only when GetFirmwareFileInfo confirms the file, and an error during that check
            // counts as the file being missing.
            if (job.GdsFileId != 0)
            {
                try
                {
                    fileExists = gdgController.GetFirmwareFileInfo(job).Result;
                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred getting FW file info for current job"), LogLevel.ERROR);
                    fileExists = false;
                }
            }
            //if file doesn't exist or has issues, upload file
            if (!fileExists)
            {
                try
                {
                    result = gdgController.UploadFirmwareFile(job).Result;
                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred uploading FW file info for current job"), LogLevel.ERROR);
                    result = false;
                }
            }
            // The broadcast is started only after the file is confirmed present or has been
            // uploaded.
            if (result)
            {
                try
                {
                    result = gdgController.StartGdgBroadcast(job).Result;

                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred starting broadcast for current job"), LogLevel.ERROR);
                    result = false;
                }
            }
            if (result)
            {
                // The start and last-update times get the same instant, and only after a
                // successful broadcast. The method returns true only if StartedJob then moves the
                // job to Running.
                job.GdsJobStartTime = DateTime.Now;
                job.GdsJobLastUpdateTime = job.GdsJobStartTime;
                result = enumGdsState.Running == job.MoveNext(enumGdsAction.StartedJob);
            }
            return result;
        }

        // Stops GDG job that is in progress
        /// <summary>  Stops a firmware distribution job for a Group Datagroup Service (GDS)
        /// </summary>
        /// <param name="nGdsTG">Talkgroup ID of job being stopped..
        /// </param>
        /// <returns> true if the firmware distribution was successfully stopped, false otherwise.
        /// </returns>
        public bool StopJob(int nGdsTG)
        {
            // Only Completed and Paused jobs are refused, so Ready and Running jobs are asked to
            // stop. The GDG result is returned as it is and the job state is not changed here.
            // Controller exceptions are not caught, and Result wraps them.
            GdsJob job = GetJob(nGdsTG);
            if (job == null) return false;
            if (enumGdsState.Completed == job.CurrentGdsState || enumGdsState.Paused == job.CurrentGdsState)
            {
                return false;
            }
            return gdgController.StopGdgBroadcast(job).Result;
        }

        // Removes jobs from the list if job is paused or completed
        /// <summary>  Deletes a  Group Datagroup Service (GDS) job that has been completed or paused.
        /// </summary>
        /// <param name="nGdsTG">Talkgroup ID of job being deleted.
        /// </param>
        /// <returns> true if the GDS job was successfully deleted, false otherwise.
        /// </returns>
        public bool DeleteJob(int nGdsTG)
        {
            // The && short-circuits, so RemoveJobfromList runs only for Paused or Completed jobs.
            // It also requires an empty radio list and frees the talkgroup; the second GetJob
            // returns the same job as the first unless the list changed in between.
            GdsJob job = GetJob(nGdsTG);
            if (job == null) return false;
            return ((enumGdsState.Paused == job.CurrentGdsState || enumGdsState.Completed == job.CurrentGdsState)
                      && RemoveJobfromList(GetJob(nGdsTG)));
        }

        /// <summary>
        /// Moves the job with FailedJob and returns true at once. The per-radio handling runs on a
        /// thread-pool task, so the caller gets no result from it.
        /// </summary>
        public bool FailJob(int nGdsTG)
        {
            GdsJob job = GetJob(nGdsTG);
            if (job == null) return false;

            job.MoveNext(enumGdsAction.FailedJob);

            //Task is added to finish logic in a batch
            Task.Run(() =>
            {
                FailAllRadiosForFailedJob(job);
            });

            return true;
        }

        /// <summary>
        /// Radios in FWDLTransferred are removed through RemoveRadioFromExistingJob, which also
        /// clears their queues, files and PM assignment. All other radios get their server job
        /// failed, and RadioJobFailed removes them in turn unless they are restart jobs. When the
        /// last radio leaves, RemoveRadioFromExistingJob may also delete the job.
        /// </summary>
        private void FailAllRadiosForFailedJob(GdsJob job)
        {
            //Remove radios from GDG after all of radio got failed.
            if (job.RadioList.Count > 0)
            {
                //Make a TempradioList from job.RadioList to avoid exception which happens when RadioList being removed by Remove function.
                Dictionary<string, DeviceInfo> TempRadioList = new Dictionary<string, DeviceInfo>(job.RadioList);

                foreach (var radio in TempRadioList)
                {
                    //We checked restart job state only because it is job state that got job status updated from server.
                    //It need to better to check if xcmp was persisted in radio or not by servers
                    if (radio.Value.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLTransferred)
                    {
                        //remove radio and update radio job state when job got failed in server side
                        RemoveRadioFromExistingJob(job.GdsTalkGroupID, radio.Value, enumGdsQueuedJobType.FWDL_CODEPLUG);
                    }
                    else
                    {
                        //GDG responsed this job as fail due to an unknown reason.
                        RadioJobFailed(radio.Value.SerialNumber, CommonErrorCode.GdgFailedJobWithoutRadioMoveToTransferStateAtFinish);
                    }
                }
            }
        }

        /// <summary>  Gets the Group Datagroup Service (GDS) job for a talkgroup ID.
        /// </summary>
        /// <returns> Returns the job, or null if there is none.
        /// </returns>
        public GdsJob GetJob(int nGdsTalkgroupID)
        {
            GdsJob ret = null;
            lock (GdsListLock)
            {
                // Takes the first match by talkgroup ID, so an ID of 0 finds a job only if one was
                // stored with ID 0.
                ret = GdsJobList.FirstOrDefault(x => x.GdsTalkGroupID == nGdsTalkgroupID);
            }
            return ret;
        }

        // Method overload used for DP Restart to find jobs
        public IEnumerable<GdsJob> GetJobs(object param)
        {
            // Chooses the filter by the runtime type of param. An int is matched against
            // GdsJobSessionID, not the talkgroup ID, and the three enum types filter by state,
            // flavor or language pack. Any other type, including null or a long, gives an empty
            // list.
            IEnumerable<GdsJob> jobList = new List<GdsJob>();
            lock (GdsListLock)
            {
                if (param is int)
                {
                    return GdsJobList.Where(x => x.GdsJobSessionID == (int)param);
                }
                else if (param is enumGdsState)
                {
                    return GdsJobList.Where(x => x.CurrentGdsState == (enumGdsState)param);
                }
                else if (param is enumFirmwareFlavor)
                {
                    return GdsJobList.Where(x => x.FirmwareFlavor == (enumFirmwareFlavor)param);
                }
                else if (param is enumLanguagePack)
                {
                    return GdsJobList.Where(x => x.LanguagePack == (enumLanguagePack)param);
                }
            }
            return jobList;
        }

        // Adds specified radio to specified GDG job, starts job if necessary
        /// <summary>  Adds a radio to the specified TalkGroup.
        /// </summary>
        /// <param name="nGdsTG">TalkGroup ID of job on GDG.
        ///</param>
        /// <param name="devInfo">Device information of radio being added to the job.
        ///</param>
        /// <returns> Returns true if the radio was successfully added to the specified TalkGroup, false otherwise .
        ///</returns>
        public bool AddRadioToExistingJob(int nGdsTG, DeviceInfo devInfo)
        {
            bool result = true;
            GdsJob job = GetJob(nGdsTG);
            // A missing job, a null device or an empty serial number gives false before anything
            // is changed.
            if (job == null || devInfo == null || string.IsNullOrEmpty(devInfo.SerialNumber))
            {
                return false;
            }
            // A missing status object is created so the flavor number below has somewhere to be
            // stored.
            if (devInfo.GdgJobRadioStatusInfo == null)
            {
                devInfo.GdgJobRadioStatusInfo = new GdgJobRadioStatus();
            }
            // The flavor is stored as its GDG number, for example ASTRO_MDL as 13.
            devInfo.GdgJobRadioStatusInfo.FirmwareFlavorType = this.TranslateEnumFirmwareFlavor(job.FirmwareFlavor);
            // Add throws ArgumentException if this serial number is already in the job.
            job.RadioList.Add(devInfo.SerialNumber, devInfo);
            GdsJobsQueue.UpdateWorkObjDevInfoGdgJobRadioStatusInfo(devInfo);
            // Adding a radio to a job that is not Running starts it. StartJob refuses Paused and
            // Completed jobs, so adding a radio to one of those fails the whole job.
            if (enumGdsState.Running != job.CurrentGdsState)
            {
                result = this.StartJob(nGdsTG);
            }
            if (result)
            {
                //debug info
                _logger.Loging(String.Format("FWDL : Radio {0} added to GDG Job for TalkGroup: {1} FirmwareVersion {2} ", devInfo.SerialNumber, job.GdsTalkGroupID, job.FirmwareVersion), LogLevel.INFO);
                // Signal to add additional radios to GDG even if the previous GDG job hits some issue.
                Globals.GdsFwdlXcmpJobRadioEvent.Set();
                //update DataGroup in PM
                try
                {
                    // DataGroupRadioAssignmentID -1 skips the PM call, and the returned value
                    // otherwise replaces the stored ID. A job left at 0 or below, including -1,
                    // fails this radio with GdgRadioNotPresentInPM.
                    if (job.DataGroupRadioAssignmentID != -1)
                    {
                        job.DataGroupRadioAssignmentID = pmController.AddRemoveRadio(job, false).Result;
                    }
                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred deleting failed job from PM for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.ERROR);
                }
                // With a positive assignment ID, the server job is updated and two separate XCMP
                // queue items are created, one for the XCMP job list and one for the codeplug job
                // list, each stamped with its own attempt time.
                if (job.DataGroupRadioAssignmentID > 0)
                {
                    this.UpdateFWDLJobWithRadioProgressAsync(devInfo, job);

                    XCMPQueueItem newXcmpItem = new XCMPQueueItem(job.FirmwareVersion, (UInt16)job.GdsTalkGroupID, devInfo, job.FirmwareFlavor, job.LanguagePackVersion, job.LanguagePack);
                    XCMPQueueItem newCodePlugItem = new XCMPQueueItem(job.FirmwareVersion, (UInt16)job.GdsTalkGroupID, devInfo, job.FirmwareFlavor, job.LanguagePackVersion, job.LanguagePack);
                    newXcmpItem.LastXcmpProgramAttempt = DateTime.Now;
                    newCodePlugItem.LastCodeplugWriteAttempt = DateTime.Now;
                    ASTRO_FWDL_XCMPManager.AddXcmpQueueItemToXcmpJobList(newXcmpItem);
                    ASTRO_FWDL_XCMPManager.AddXcmpQueueItemToCodeplugJobList(newCodePlugItem);
                }
                else
                {
                    RadioJobFailed(devInfo.SerialNumber, CommonErrorCode.GdgRadioNotPresentInPM);
                }
            }
            else
            {
                // A failed start fails the whole job, which fails or removes every radio in it,
                // this one included, on a background task.
                FailJob(nGdsTG);
            }

            // Returns true only if, at the time of return, the serial number is in the job's radio
            // list and the job is Running.
            return job.RadioList.ContainsKey(devInfo.SerialNumber) && enumGdsState.Running == job.CurrentGdsState;
        }

        /// <summary>
        /// Adds a radio from a persisted work object to a listed job without calling GDG or PM. An
        /// XCMP item goes to the XCMP list only when the talkgroup XCMP step had not completed
        /// before the restart. Returns false if the job is missing or if adding or queueing throws,
        /// for example when the serial number is already in the job.
        /// </summary>
        public bool AddRecreatedRadioToExistingJob(ProxyWorkObject workObj, int jobID)
        {
            bool status = false;
            GdsJob job = GetJob(jobID);
            if (job != null)
            {
                DeviceInfo devInfo = new DeviceInfo();
                try
                {
                    devInfo = devInfo.CloneDevInfo(workObj.DevInfo);
                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred when copying Device Information on restarting the DP for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.ERROR);
                }
                try
                {
                    job.RadioList.Add(devInfo.SerialNumber, devInfo);
                    if (!workObj.JobSummary.IsFwdlTalkgroupXcmpCompleted.Value)
                    {
                        ASTRO_FWDL_XCMPManager.AddXcmpQueueItemToXcmpJobList(new XCMPQueueItem(job.FirmwareVersion, (UInt16)job.GdsTalkGroupID, devInfo, job.FirmwareFlavor, job.LanguagePackVersion, job.LanguagePack)
                        {
                            LastXcmpProgramAttempt = DateTime.Now,
                            LastCodeplugWriteAttempt = DateTime.Now
                        });
                    }
                    status = true;
                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred when adding to XCMPList on restarting the DP for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.ERROR);
                }
            }
            return status;
        }

        // Removes specified radio from specified GDG job, stops job if necessary
        /// <summary>  Removes a radio from a GDG TalkGroup job.
        /// </summary>
        /// <param name="nGdsTG">Talkgroup ID of job on GDG..
        /// </param>
        /// <param name="devInfo">DeviceInfo of radio being removed from job.
        ///</param>
        /// <param name="GdsJobQueueType"> Job type of radio being removed.
        ///</param>
        /// <returns> Returns true if the radio is successfully removed from the specified job, false otherwise .
        ///</returns>
        public bool RemoveRadioFromExistingJob(int nGdsTG, DeviceInfo devInfo, enumGdsQueuedJobType GdsJobQueueType)
        {

            GdsJob job = GetJob(nGdsTG);
            if (job == null || devInfo == null || String.IsNullOrEmpty(devInfo.SerialNumber))
            {
                return false;
            }
            if (job.RadioList.ContainsKey(devInfo.SerialNumber))
            {
                // For PM_REMOVED the job's stored DeviceInfo, cloned, replaces the one passed in,
                // so the XCMP-completed flag checked below is the one the job kept.
                if (GdsJobQueueType == enumGdsQueuedJobType.PM_REMOVED)
                {
                    DeviceInfo oldDevInfo;
                    job.RadioList.TryGetValue(devInfo.SerialNumber, out oldDevInfo);
                    devInfo = devInfo.CloneDevInfo(oldDevInfo);
                }
                job.RadioList.Remove(devInfo.SerialNumber);
                //adding a dump queue method - which will not actually queuejob, just use to clear queue
                XCMPQueueItem newCodePlugItem = new XCMPQueueItem(job.FirmwareVersion, (UInt16)job.GdsTalkGroupID, devInfo, job.FirmwareFlavor, job.LanguagePackVersion, job.LanguagePack);
                ASTRO_FWDL_XCMPManager.RemoveXcmpQueueItemFromXcmpJobList(newCodePlugItem);
                ASTRO_FWDL_XCMPManager.RemoveXcmpQueueItemFromCodeplugJobList(newCodePlugItem);
                // Only PM_REMOVED and FWDL_REMOVED removals queue a cancel XCMP, and only for a
                // radio whose talkgroup XCMP had completed; FWDL_CODEPLUG removals from
                // FailAllRadiosForFailedJob do not.
                if (GdsJobQueueType == enumGdsQueuedJobType.PM_REMOVED || GdsJobQueueType == enumGdsQueuedJobType.FWDL_REMOVED)
                {
                    try
                    {
                        //send reset XCMP if the talkgroup XCMP was completed
                        if (devInfo?.GdgJobRadioStatusInfo != null)
                        {
                            if (devInfo.GdgJobRadioStatusInfo.IsXcmpTalkGroupCompleted)
                            {
                                ASTRO_FWDL_XCMPManager.AddXcmpQueueItemForCancelFirmwareDownloadToXcmpJobList(newCodePlugItem);
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        _logger.Loging(String.Format("FWDL : Exception occurred sending reset XCMP for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.ERROR);
                    }
                }
                ProxyWorkObject debugWorkObj = new ProxyWorkObject(ConnectionMethod.Ota);
                // The queue lookup replaces the work object created on the line above. When the
                // radio has a work item, its cached upload, PBA, BBF and device info files and its
                // temporary packages are deleted, and the item is removed from the queue.
                debugWorkObj = GdsJobsQueue.GetProxyWorkItemByRadioSerialNumber(devInfo.SerialNumber);
                if (debugWorkObj != null)
                {
                    ClearFiles(debugWorkObj);
                    GdsJobsQueue.DeleteWorkItem(debugWorkObj);
                }
                try
                {
                    // PM is updated only for a positive assignment ID, and the value returned
                    // replaces it.
                    if (job.DataGroupRadioAssignmentID > 0)
                    {
                        job.DataGroupRadioAssignmentID = pmController.AddRemoveRadio(job, true).Result;
                    }
                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred deleting failed job from PM for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.ERROR);
                }

                _logger.Loging(String.Format("FWDL : Radio, Serial Number: {0} removed from GDG Job ", devInfo.SerialNumber), LogLevel.INFO);
            }
            // Runs even when the radio was not in the job. A job left with no radios is deleted if
            // Paused; if Running, it is stopped and then passed to DeleteJob. DeleteJob still
            // requires Paused or Completed, so a Running job is removed here only if its state has
            // changed by then.
            if (job.RadioList.Count() == 0)
            {
                if (job.CurrentGdsState == enumGdsState.Paused)
                {
                    DeleteJob(nGdsTG);
                }
                else if (job.CurrentGdsState == enumGdsState.Running && this.StopJob(nGdsTG))
                {
                    DeleteJob(nGdsTG);
                }
            }
            // Returns true when the serial number is no longer in the job, including when it was
            // never there.
            return !(job.RadioList.ContainsKey(devInfo.SerialNumber));
        }

        //parent for removal od radio - it fixes logic for duplicate workobjs in workobjqueue 
        public bool RemoveRadio(DeviceInfo devInfo, enumGdsQueuedJobType GdsJobQueueType)
        {
            // Stays 0 when no job holds the serial number or devInfo is null or has an empty
            // serial number; RemoveRadioFromExistingJob then returns false unless a job is stored
            // with talkgroup ID 0.
            int jobID = 0;
            lock (GdsListLock)
            {
                foreach (GdsJob job in GdsJobList)
                {
                    if (devInfo != null && !String.IsNullOrEmpty(devInfo.SerialNumber) && job.RadioList.ContainsKey(devInfo.SerialNumber))
                    {
                        jobID = job.GdsTalkGroupID;
                        break;
                    }
                }
            }
            return RemoveRadioFromExistingJob(jobID, devInfo, GdsJobQueueType);
        }

        // Updates the radio information in the specified GDG job from the GDG check radio status
        /// <summary>  Updates the radio information in a 
        /// GDG job in the list via check radio status.
        /// </summary>
        /// <param name="nGdsTG">Talkgroup ID of job being updated.
        /// </param>
        ///<param name="devInfo"> Device info of radio being updated.
        /// </param> 
        public bool UpdateGdgJobRadioState(int nGdsTG, DeviceInfo devInfo)
        {
            // Replaces the stored DeviceInfo with the one from the GDG status check, but only for
            // a radio already in the job; an unknown serial number is not added. Returns whether
            // the radio was found.
            bool radioFound = false;
            GdsJob job = GetJob(nGdsTG);
            if (job == null || String.IsNullOrEmpty(devInfo.SerialNumber))
            {
                return radioFound;
            }
            if (job.RadioList.ContainsKey(devInfo.SerialNumber))
            {
                job.RadioList[devInfo.SerialNumber] = devInfo;
                radioFound = true;
            }
            // Transferred, Completed and Failed radios trigger a PM datagroup update for the job
            // even when the serial number was not in it; the ID returned by PM is not stored here.
            if (devInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLTransferred || devInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLCompleted || devInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLFailed)
            {
                try
                {
                    //update DataGroup in PM
                    if (job.DataGroupRadioAssignmentID != -1)
                    {
                        var result = pmController.AddRemoveRadio(job, true).Result;
                    }
                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred deleting Failed, Completed, or Transferred Job from PM for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.ERROR);
                }
            }
            // Progress is sent to the server only for radios that are in the job.
            if (job.RadioList.ContainsKey(devInfo.SerialNumber))
            {
                UpdateFWDLJobWithRadioProgressAsync(devInfo, job);
            }
            return radioFound;
        }

        public void RadioJobFailed(string serialNumber, CommonErrorCode errCode)
        {
            // The serial number is converted before the work item lookup, and the error code is
            // stamped on that work item before the upload task starts.
            serialNumber = GdsJobsQueue.ConvertSerialNumberToUniCode(serialNumber, _logger);
            ProxyWorkObject proxyWorkObj = GdsJobsQueue.GetProxyWorkItemByRadioSerialNumber(serialNumber);
            proxyWorkObj.ErrorCode = errCode;

            try
            {
                // The upload runs on a thread-pool task, so this catch sees only exceptions raised
                // while starting the task, not those thrown by UploadErrorCodeAsync.
                Task.Run(() =>
                {
                    UploadErrorCodeAsync(proxyWorkObj);
                   
                });
            }
            catch (Exception Ex)
            {
                _logger.Loging(String.Format("Error occurred when failing job for Radio S/N: {0} ID: {1}", proxyWorkObj.DevInfo.SerialNumber, proxyWorkObj.DevInfo.RadioID), LogLevel.ERROR);
            }
        }


        /// <summary>
        /// Runs on the calling thread. Work items without a JobUuid are ignored. For the rest, the
        /// serial number is converted and the error code uploaded; then a normal job's radio is
        /// removed with FWDL_REMOVED, while a restart job's work item is deleted from the queue
        /// instead.
        /// </summary>
        public void UploadErrorCodeAsync(IWorkObject workItem)
        {
            try
            {
                if (!(String.IsNullOrEmpty(workItem.JobUuid)))
                {
                    (workItem as ProxyWorkObject).DevInfo.SerialNumber = GdsJobsQueue.ConvertSerialNumberToUniCode((workItem as ProxyWorkObject).DevInfo.SerialNumber, _logger); 
                    _dpJobService.UploadErrorCode(workItem, workItem.ErrorCode);
                    if (!((workItem as ProxyWorkObject).DevInfo.GdgJobRadioStatusInfo.IsFwdlRestartJob))
                    {
                        RemoveRadio((workItem as ProxyWorkObject).DevInfo, enumGdsQueuedJobType.FWDL_REMOVED);
                    }
                    if ((workItem as ProxyWorkObject).DevInfo.GdgJobRadioStatusInfo.IsFwdlRestartJob)
                    {
                        GdsJobsQueue.DeleteWorkItem(GdsJobsQueue.GetProxyWorkItemByRadioSerialNumber(((ProxyWorkObject)workItem).DevInfo.SerialNumber));
                    }
                }
            }
            catch (Exception)
            {
                //Wrap up with same exception and ignore this time, it will be logged in function caller.
                throw;
            }
        }

        /// <summary>
        /// Returns true for an empty radio list because nothing breaks the loop; otherwise it
        /// returns false as soon as one radio is not FWDLTransferred.
        /// </summary>
        public bool checkIfAllRadiosAreInTransferredState(GdsJob job)
        {
            bool allRadiosTransferred = true;
            // Determine if all radios in job are in transferred state
            foreach (KeyValuePair<string, DeviceInfo> entry in job.RadioList)
            {
                if (entry.Value.GdgJobRadioStatusInfo.RadioJobState != GdgJobRadioState.FWDLTransferred)
                {
                    allRadiosTransferred = false;
                    break;
                }
            }
            return allRadiosTransferred;
        }

        /// <summary>
        /// Runs on the calling thread. Builds a progress update for the server job of the radio's
        /// queued work item and sends it; nothing is sent if the radio has no work item. A
        /// FWDLFailed radio is passed to RadioJobFailed instead. After the update, a transferred
        /// radio may stop the job's broadcast, and a completed radio is queued for the GDS
        /// listener.
        /// </summary>
        public void UpdateFWDLJobWithRadioProgressAsync(DeviceInfo devInfo, GdsJob job)
        {
            UpdateDPJobData updateData;
            JobStatusUpdateResult updateResult = new JobStatusUpdateResult();
            string firmwareVer;
            firmwareVer = job.FirmwareVersion;
            ProxyWorkObject workObj = new ProxyWorkObject(ConnectionMethod.Ota);
            workObj = GdsJobsQueue.GetProxyWorkItemByRadioSerialNumber(devInfo.SerialNumber);
            _logger.Loging(String.Format("FWDL: Updating FWDL Job with progress for Radio SN {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.INFO);

            if (workObj != null)
            {
                updateData = new UpdateDPJobData(ConnectionMethod.Ota)
                {
                    JobUuid = workObj.DevInfo.GdgJobRadioStatusInfo.ServerJobGuid,
                    // The work object's stamp: the executor marks the upgrade task done after the
                    // hand-over, which gives the server job a newer stamp than the one copied then.
                    TimeStamp = workObj.TimeStamp ?? workObj.DevInfo.GdgJobRadioStatusInfo.ServerJobTimeStamp,

                };
                // A failed radio is not reported as progress; its server job is failed with the
                // error code the GDG status carried.
                if (devInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLFailed)
                {
                    RadioJobFailed(devInfo.SerialNumber, devInfo.GdgJobRadioStatusInfo.FailureErrorCode);
                    return;
                }
                else if (devInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLCompleted && !(devInfo.GdgJobRadioStatusInfo.IsCodeplugUpdated))
                {
                    // A completed download whose codeplug is not yet written is changed to
                    // FWDLTransferred on the DeviceInfo passed in, so it is reported, and checked
                    // by the stop logic below, as transferred.
                    devInfo.GdgJobRadioStatusInfo.RadioJobState = GdgJobRadioState.FWDLTransferred;
                }
                else
                {
                    // For non-restart jobs with the codeplug written, the session ID is parsed
                    // with the invariant culture from the BirsSessionId entry when
                    // AdditionInfoList has entries, then sent, defaulting to 0, with the
                    // codeplug-complete flag. Int32.Parse throws on a non-numeric value, and the
                    // dictionary indexer throws when that key is missing.
                    if (devInfo.GdgJobRadioStatusInfo.IsCodeplugUpdated && !(devInfo.GdgJobRadioStatusInfo.IsFwdlRestartJob))
                    {
                        if ((workObj.AdditionInfoList.Count > 0))
                        {
                            workObj.JobSummary.SessionID = Int32.Parse(workObj.AdditionInfoList[AddtionsInfoConstKey.BirsSessionId], CultureInfo.InvariantCulture);
                        }
                        updateData.UpdateRequest.SessionID = workObj.JobSummary.SessionID ?? 0;
                        if (workObj.Task != null)
                        {
                            updateData.IsIdenticalWrite = workObj.Task.IsIdentical;
                        }
                        updateData.UpdateRequest.IsFWDLCodeplugWriteComplete = true;
                    }
                    updateData.UpdateRequest.IsFWDLTalkgroupXcmpComplete = workObj.DevInfo.GdgJobRadioStatusInfo.IsXcmpTalkGroupCompleted;
                }
                // For restart jobs the codeplug-complete flag is taken from the work object's
                // status, which can overwrite the true set above.
                if (devInfo.GdgJobRadioStatusInfo.IsFwdlRestartJob)
                {
                    updateData.UpdateRequest.IsFwdlRestartJob = devInfo.GdgJobRadioStatusInfo.IsFwdlRestartJob;
                    updateData.UpdateRequest.IsFWDLCodeplugWriteComplete = workObj.DevInfo.GdgJobRadioStatusInfo.IsCodeplugUpdated;
                }
                updateData.UpdateRequest.IsOTAPJob = true;
                updateData.UpdateRequest.IsFWDLJob = true;
                updateData.UpdateRequest.ConnectionMethod = ConnectionMethod.Ota;
                // Null or empty versions are sent as empty strings rather than null.
                updateData.UpdateRequest.FirmwareVer = String.IsNullOrEmpty(firmwareVer) ? "" : firmwareVer;
                updateData.UpdateRequest.PrevFirmwareVer = String.IsNullOrEmpty(devInfo.SoftwareVersion) ? "" : devInfo.SoftwareVersion;
                updateData.UpdateRequest.FwdlFirmwareFlavorType = devInfo.GdgJobRadioStatusInfo.FirmwareFlavorType;
                updateData.UpdateRequest.FwdLanguagePack = (Int32)job.LanguagePack;
                updateData.UpdateRequest.FwdLanguagePackVersion = job.LanguagePackVersion;
                updateData.UpdateRequest.GdgJobRadioProgress = devInfo.GdgJobRadioStatusInfo.GdgJobRadioProgress;
                updateData.UpdateRequest.FwdlGroupDataJobId = job.GdsTalkGroupID;
                updateData.UpdateRequest.DataGroupRadioAssignmentID = job.DataGroupRadioAssignmentID;
                //Check to break the Job from proxy. If we want to reassign this radio to the other Job, setting this job id to null will help to stop proxy to update the progress continuosly.
                if (devInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLCompleted && devInfo.GdgJobRadioStatusInfo.IsCodeplugUpdated)
                {
                    updateData.UpdateRequest.isGdgJobCompleted = true;
                    updateData.UpdateRequest.FwdlGroupDataJobId = null;
                }
                //Attempt to update progress on server
                try
                {
                    _logger.Loging(String.Format("FWDL: Attempting to update download progress on server for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.INFO);
                    // The returned timestamp is stored on both the DeviceInfo and the work object
                    // so that the next update sends it. A Canceled job status turns a Transferred
                    // radio into Completed, which sends it down the completed branch below.
                    updateResult = (_dpJobService as IDPJobService).UpdateFWDLWithRadioProgressAsync(devInfo.SerialNumber, updateData);
                    devInfo.GdgJobRadioStatusInfo.ServerJobTimeStamp = updateResult.Timestamp;
                    workObj.TimeStamp = updateResult.Timestamp;
                    if (updateResult.JobStatus == JobStatus.Canceled && devInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLTransferred)
                    {
                        devInfo.GdgJobRadioStatusInfo.RadioJobState = GdgJobRadioState.FWDLCompleted;
                    }
                    GdsJobsQueue.UpdateWorkObjDevInfoServerJobTimeStamp(devInfo);
                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL: Exception occurred updating download progress on server for Radio S/N: {0} ID: {1}", devInfo.SerialNumber, devInfo.RadioID), LogLevel.ERROR);
                }

                //modify Gds XcmpSegs based on Radio states
                if(devInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLTransferred)
                {
                    // When this radio and every other radio in the job are transferred, the GDG
                    // broadcast is stopped and the method returns.
                    if (checkIfAllRadiosAreInTransferredState(job))
                    {
                        StopJob(job.GdsTalkGroupID);
                        return;
                    }
                }
                else if (devInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.FWDLCompleted)
                {
                    // A completed radio gets an FWDL_CODEPLUG queue item, which is enqueued, and
                    // the listener signalled, only while both the GDS listener and monitor threads
                    // are alive.
                    GdsJobsQueueItem workWithGdsJob = new GdsJobsQueueItem(devInfo.SerialNumber, job.FirmwareFlavor, job.FirmwareVersion, job.LanguagePack, job.LanguagePackVersion, enumGdsQueuedJobType.FWDL_CODEPLUG, devInfo, null, null);
                    if (GdsJobsQueue.bGdsListenerThreadAlive && GdsJobsQueue.bGdsMonitorThreadAlive)
                    {
                        GdsJobsQueue.EnqueueGdsJob(workWithGdsJob);
                        Globals.GdsJobRadioEvent.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the files left for a work item: the cached upload file, the first BBF file
        /// listed in its PBA file, the PBA file, the device info file, and the depository's
        /// temporary packages for its JobUuid. Only reading and deleting the BBF file is inside
        /// try.
        /// </summary>
        private void ClearFiles(ProxyWorkObject item)
        {
            _logger.Loging("End Processing: Clear Files.", LogLevel.DEBUG);

            // For JobUuid "abc" the path is the proxy folder combined with
            // uploadRetryProxyCacheFiles and abc.pcp; the cache list entry is removed whether or
            // not the file existed.
            var cacheJobFilePath = Path.Combine(EnvironmentHelper.ProxyFolder, "uploadRetryProxyCacheFiles", $"{item.JobUuid}.pcp");
            //delete the file
            if (File.Exists(cacheJobFilePath))
            {
                File.Delete(cacheJobFilePath);
            }
            //remove the FileObj from the cache
            CacheUploadFileList.RemoveUploadCacheFile(cacheJobFilePath);

            if (item.HavePBA && File.Exists(item.PbaFileInfo.FullName))
            {
                //Delete BBF file if it was transferred with PBA file
                try
                {
                    var p = PbaObject.DeserializeFrom(item.PbaFileInfo.FullName);

                    // Only the first set named BBF is used, and only its first file item is
                    // deleted.
                    if ((p.FileSetList.Count(m => m.Name == "BBF")) > 0)
                    {
                        var fileSt = p.FileSetList.First(m => m.Name == "BBF");
                        if ((fileSt.FileItemsList.Count > 0) && File.Exists(fileSt.FileItemsList[0].FilePath))
                        {
                            File.Delete(fileSt.FileItemsList[0].FilePath);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred clearing FW files"), LogLevel.ERROR);
                }
                //Delete PBA File
                File.Delete(item.PbaFileInfo.FullName);

            }

            if (item.HaveDeviceInfo && item.DeviceFileInfo.Exists)
            {
                //Delete Device Info File
                File.Delete(item.DeviceFileInfo.FullName);
            }

            //Delete Packages
            if (!String.IsNullOrEmpty(item.JobUuid))
            {
                // No packages are cleared when the work item has no JobUuid.
                _packagesDepository?.ClearTemporary(item.JobUuid);
            }
        }

        /// <summary>  Sets Talkgroup Dictionary entry to have appropriate availability and Datagroup URI.
        ///</summary>
        /// <param name="talkgroup">
        /// Talkgroup ID entry in dictionary being set.
        ///</param>
        /// <param name="avail">
        /// TalkgroupAvailability state of dictionary entry being set.
        ///</param>
        /// <param name="securitygroupRefUri">
        /// Security group reference URI for the datagroup of the dictionary entry being set.
        ///</param>
        public void SetTalkGroupValues(int talkgroup, TalkgroupAvailability avail, string securitygroupRefUri)
        {
            TalkgroupValues newValue = new TalkgroupValues(avail, securitygroupRefUri);
            lock (TalkGroupListLock)
            {
                if (Talkgroups.ContainsKey(talkgroup))
                {
                    Talkgroups[talkgroup].securitygroupRefUri = newValue.securitygroupRefUri;
                }
                else
                {
                    Talkgroups.Add(talkgroup, newValue);
                }
            }
        }

        /// <summary>  Sets Talkgroup Dictionary entry to have appropriate TalkgroupAvailability state.
        ///</summary>
        /// <param name="talkgroup">
        /// Talkgroup ID entry in dictionary being set.
        ///</param>
        /// <param name="avail">
        /// TalkgroupAvailability state of dictionary entry being set.
        ///</param>
        public void SetTalkGroupAvailability(int talkgroup, TalkgroupAvailability avail)
        {
            // Unknown talkgroup IDs are ignored, including 0 when none was free; no entry is
            // created for them.
            lock (TalkGroupListLock)
            {
                if (Talkgroups.ContainsKey(talkgroup))
                {
                    Talkgroups[talkgroup].availability = avail;
                }
            }
        }
    }
}
