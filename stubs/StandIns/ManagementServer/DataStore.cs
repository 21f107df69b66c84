/*
 * Serves management-server requests from a folder on disk. Scan reads the job files under dpjobs
 * and jpjobs into the jobs dictionary, keeps each job's server-side JobState in
 * results/<job>/state.json, and builds the summaries from the stored JSON on each request. The
 * device-programmer and job-processor operations, and Scan, hold the sync lock; Scan collects the
 * events it finds and raises them only after the lock is released, and the constructor's first
 * scan raises none. Each state change takes a fresh timestamp from NextTimestamp. The checked
 * operations refuse a request whose 8-byte big-endian timestamp differs from the job's current
 * one. Uploaded blocks go into uploads/<uuid>.part; once their lengths add up to the total, the
 * file is checked against the given SHA-256 and copied to files/, and results and refusals are
 * written through Record and Log.Result to results/log.txt and the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;

namespace StandIns.ManagementServer
{
    /// <summary>
    /// The data folder. What a user gives the server:
    ///   groups.json              [{"Uuid": "...", "Name": "..."}]
    ///   presharedkeys.json       {"name": "key", ...}            (optional)
    ///   files/&lt;uuid&gt;             raw bytes of a file the jobs name (PBA, archive, package, ...)
    ///   files/&lt;uuid&gt;.pba         a device-programmer job's codeplug file (its PbaFileUuid) as a user
    ///                            writes it: a PbaObject JSON document, e.g. {"CodeplugData": {"CPVersion":
    ///                            "CP2", "Content": "&lt;base64&gt;"}} or {"UpdateData": {"FirmwareVersion":
    ///                            "R02.05.00"}}, or the raw codeplug bytes. The program takes that file
    ///                            only as the .xpba container of CombineTool (4-byte length, the PBA,
    ///                            a binary-formatted DeviceInfo), so the server wraps it into files/&lt;uuid&gt;
    ///                            (with an empty DeviceInfo) when it is asked for &lt;uuid&gt; and the .pba
    ///                            is newer than files/&lt;uuid&gt;.
    ///   dpjobs/&lt;uuid&gt;.json       a device-programmer job: JobSummary fields
    ///   jpjobs/&lt;uuid&gt;.json       a job-processor job: JPJobSummary fields
    /// Job files are JSON: enums by name or number, "$type" names a subclass such as APXCodeplug;
    /// the job uuid is the file name, tasks without a uuid get a fixed one. A job-processor job's
    /// inline Configuration becomes the file files/&lt;Configuration.Uuid&gt; when there is none.
    /// What the server writes:
    ///   results/log.txt          one line per result or refusal
    ///   results/&lt;job&gt;/state.json the job's state on the server (status, timestamp, lock, outcome)
    ///   results/&lt;job&gt;/NNN-&lt;Operation&gt;.json  every request the program sent for the job
    ///   results/&lt;job&gt;/&lt;FileType&gt;-&lt;uuid&gt;   copies of files the program uploaded for the job
    ///   files/&lt;uuid&gt;             uploaded files too, so later jobs can name them
    ///   radios.txt               radios added by AutoAddDevice, one id per line
    /// A job file that is added or changed (new content) starts the job afresh (pending, new
    /// timestamp) and raises the new-job event (device programmer: RM_EVENT_JOB_ENTRY_UPDATE with the
    /// summary, or the event a "ServerEvent" field names, with the uuid; job processor:
    /// RM_EVENT_INSERT_JOB_ENTRY); "JobStatus": "OFF" in it cancels the job and deleting it removes
    /// the job, both raising the stop event (RM_EVENT_JOB_ENTRY_DELETE / _REMOVE with the uuid).
    /// </summary>
    public class DataStore
    {
        public static DataStore Instance;

        public readonly string Root;
        private readonly object sync = new object();
        private readonly Dictionary<Guid, Job> jobs = new Dictionary<Guid, Job>();
        private readonly Dictionary<Guid, Upload> uploads = new Dictionary<Guid, Upload>();
        private readonly HashSet<string> badFiles = new HashSet<string>();
        private readonly HashSet<Guid> configurationFiles = new HashSet<Guid>();
        private long lastTimestamp;
        private bool firstScan = true;

        public static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            MetadataPropertyHandling = MetadataPropertyHandling.ReadAhead,
            SerializationBinder = new EntityBinder(),
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.Indented,
            Converters = { new StringEnumConverter() }
        };

        public DataStore(string root)
        {
            Root = root;
            foreach (var dir in new[] { "files", "dpjobs", "jpjobs", "results", "uploads" })
            {
                Directory.CreateDirectory(Path.Combine(Root, dir));
            }
            Log.ResultsFile = Path.Combine(Root, "results", "log.txt");
            Scan();
        }

        #region jobs from the folder

        private class Job
        {
            public Guid Uuid;
            public bool IsJp;
            public string Path;
            public string Json;
            public long SeenLength;
            public DateTime SeenWrite;
            public JobState State;
        }

        /// <summary>
        /// The server's side of a job, kept in results/&lt;job&gt;/state.json.
        /// </summary>
        public class JobState
        {
            public JobStatus JobStatus;
            public long TimeStamp;
            public string LockedBy;
            public string RunningBy;
            public string Outcome;
            public int? ErrorCode;
            public List<Guid> DeletedTasks = new List<Guid>();
            public double? FwdlDownloadProgress;
            public bool? IsFwdlCodeplugWriteCompleted;
            public bool? IsFwdlTalkgroupXcmpCompleted;
            public string FileHash;
        }

        /// <summary>
        /// Reads new, changed and deleted job files; called once a second. Raises the events for
        /// them, except on the first pass at start-up.
        /// </summary>
        public void Scan()
        {
            var events = new List<Action>();
            lock (sync)
            {
                var seen = new HashSet<Guid>();
                foreach (bool isJp in new[] { false, true })
                {
                    foreach (var path in Directory.GetFiles(Path.Combine(Root, isJp ? "jpjobs" : "dpjobs"), "*.json"))
                    {
                        Guid uuid;
                        if (!Guid.TryParse(Path.GetFileNameWithoutExtension(path), out uuid))
                        {
                            if (badFiles.Add(path))
                            {
                                Log.Console("ignored " + path + ": the file name must be the job uuid");
                            }
                            continue;
                        }
                        seen.Add(uuid);
                        ScanJobFile(uuid, isJp, path, events);
                    }
                }
                foreach (var gone in jobs.Values.Where(j => !seen.Contains(j.Uuid)).ToList())
                {
                    jobs.Remove(gone.Uuid);
                    // Added again later, the same file starts the job afresh.
                    gone.State.FileHash = null;
                    SaveState(gone);
                    Log.Result("user", "JobRemoved", gone.Uuid, "job file deleted");
                    var job = gone;
                    events.Add(() => Sessions.Raise(job.IsJp, ClientEventType.RM_EVENT_JOB_ENTRY_REMOVE, job.Uuid.ToString(), "RM_EVENT_JOB_ENTRY_REMOVE, job " + job.Uuid + " removed"));
                }
                firstScan = false;
            }
            foreach (var raise in events)
            {
                raise();
            }
        }

        private void ScanJobFile(Guid uuid, bool isJp, string path, List<Action> events)
        {
            Job job;
            var info = new FileInfo(path);
            if (jobs.TryGetValue(uuid, out job) && job.SeenLength == info.Length && job.SeenWrite == info.LastWriteTimeUtc)
            {
                return;
            }

            string json;
            JObject fields;
            try
            {
                json = File.ReadAllText(path);
                fields = JObject.Parse(json);
                // Must read as the summary type, or the job cannot be handed out.
                if (isJp)
                {
                    JsonConvert.DeserializeObject<JPJobSummary>(json, JsonSettings);
                }
                else
                {
                    JsonConvert.DeserializeObject<JobSummary>(json, JsonSettings);
                }
            }
            catch (Exception e)
            {
                // Perhaps still being written: tried again on the next pass.
                if (badFiles.Add(path + info.LastWriteTimeUtc.Ticks))
                {
                    Log.Console("cannot read " + path + ": " + e.Message);
                }
                return;
            }

            string hash = Sha256Hex(Encoding.UTF8.GetBytes(json));
            bool isNew = job == null;
            if (isNew)
            {
                job = new Job { Uuid = uuid, IsJp = isJp, Path = path, State = LoadState(uuid) };
                jobs[uuid] = job;
            }
            job.Json = json;
            job.SeenLength = info.Length;
            job.SeenWrite = info.LastWriteTimeUtc;
            if (job.State != null && job.State.FileHash == hash)
            {
                return;
            }

            // New content: the job starts afresh.
            bool wasCancelled = job.State != null && job.State.JobStatus == JobStatus.OFF;
            JobStatus requested = JobStatus.None;
            var statusToken = fields["JobStatus"];
            if (statusToken != null)
            {
                requested = statusToken.ToObject<JobStatus>(JsonSerializer.Create(JsonSettings));
            }
            bool cancel = requested == JobStatus.OFF;
            if (isJp)
            {
                WriteConfigurationFile(JsonConvert.DeserializeObject<JPJobSummary>(json, JsonSettings).Configuration);
            }
            job.State = new JobState { JobStatus = cancel ? JobStatus.OFF : JobStatus.None, TimeStamp = NextTimestamp(), FileHash = hash };
            SaveState(job);
            Log.Result("user", cancel ? "JobCancelled" : "JobAdded", uuid, (isJp ? "job processor job " : "device programmer job ") + Path.GetFileName(path));
            if (firstScan)
            {
                return;
            }

            if (cancel)
            {
                if (!wasCancelled)
                {
                    events.Add(() => Sessions.Raise(isJp, ClientEventType.RM_EVENT_JOB_ENTRY_DELETE, uuid.ToString(), "RM_EVENT_JOB_ENTRY_DELETE, job " + uuid + " cancelled"));
                }
            }
            else if (isJp)
            {
                events.Add(() => Sessions.Raise(true, ClientEventType.RM_EVENT_INSERT_JOB_ENTRY, uuid.ToString(), "RM_EVENT_INSERT_JOB_ENTRY, new job " + uuid));
            }
            else
            {
                // The device programmer takes a new job with its summary (RM_EVENT_JOB_ENTRY_UPDATE);
                // "ServerEvent" in the job file may name an insert event instead, which carries
                // the job uuid (the firmware download path).
                ClientEventType type = ClientEventType.RM_EVENT_JOB_ENTRY_UPDATE;
                var eventToken = fields["ServerEvent"];
                if (eventToken != null)
                {
                    type = eventToken.ToObject<ClientEventType>(JsonSerializer.Create(JsonSettings));
                }
                object args = type == ClientEventType.RM_EVENT_JOB_ENTRY_UPDATE
                    ? (object)new List<JobSummary> { DpSummary(job) }
                    : uuid.ToString();
                string name = eventToken != null ? (string)eventToken : "RM_EVENT_JOB_ENTRY_UPDATE";
                events.Add(() => Sessions.Raise(false, type, args, name + ", new job " + uuid));
            }
        }

        /// <summary>
        /// A configuration-mode job fetches its configuration as the file Configuration.Uuid, a
        /// gzip-compressed data-contract document. Written from the job file when files/ has none.
        /// </summary>
        private void WriteConfigurationFile(Configuration configuration)
        {
            if (configuration == null || configuration.Uuid == Guid.Empty)
            {
                return;
            }
            configurationFiles.Add(configuration.Uuid);
            if (File.Exists(FilePath(configuration.Uuid)))
            {
                return;
            }
            using (var file = File.Create(FilePath(configuration.Uuid)))
            using (var zip = new GZipStream(file, CompressionMode.Compress))
            {
                new DataContractSerializer(typeof(Configuration)).WriteObject(zip, configuration);
            }
            Log.Console("configuration " + configuration.Uuid + " written to files/");
        }

        private JobState LoadState(Guid uuid)
        {
            string path = Path.Combine(Root, "results", uuid.ToString(), "state.json");
            if (!File.Exists(path))
            {
                return null;
            }
            var state = JsonConvert.DeserializeObject<JobState>(File.ReadAllText(path), JsonSettings);
            lastTimestamp = Math.Max(lastTimestamp, state.TimeStamp);
            return state;
        }

        private void SaveState(Job job)
        {
            string folder = Path.Combine(Root, "results", job.Uuid.ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "state.json"), JsonConvert.SerializeObject(job.State, JsonSettings));
        }

        /// <summary>
        /// Row-version style: increasing, 8 bytes big-endian on the wire.
        /// </summary>
        private long NextTimestamp()
        {
            lastTimestamp = Math.Max(lastTimestamp + 1, DateTime.UtcNow.Ticks);
            return lastTimestamp;
        }

        private static byte[] TimestampBytes(long value)
        {
            var bytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        private static bool SameTimestamp(Job job, byte[] timeStamp)
        {
            return timeStamp != null && timeStamp.SequenceEqual(TimestampBytes(job.State.TimeStamp));
        }

        /// <summary>
        /// Tasks without a uuid get one made from the job uuid and their position, the same every
        /// time.
        /// </summary>
        private static List<JobSummary.TaskSummary> FillTasks(Job job, List<JobSummary.TaskSummary> tasks)
        {
            if (tasks == null)
            {
                return null;
            }
            for (int i = 0; i < tasks.Count; i++)
            {
                if (tasks[i].Uuid == Guid.Empty)
                {
                    using (var md5 = MD5.Create())
                    {
                        tasks[i].Uuid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(job.Uuid + "/" + i)));
                    }
                }
            }
            return tasks.Where(t => !job.State.DeletedTasks.Contains(t.Uuid)).ToList();
        }

        private JobSummary DpSummary(Job job)
        {
            var s = JsonConvert.DeserializeObject<JobSummary>(job.Json, JsonSettings);
            s.JobUuid = job.Uuid;
            s.TimeStamp = TimestampBytes(job.State.TimeStamp);
            s.JobStatus = job.State.JobStatus;
            s.Tasks = FillTasks(job, s.Tasks);
            if (s.CreatedDate == DateTime.MinValue)
            {
                s.CreatedDate = job.SeenWrite.ToLocalTime();
            }
            s.FwdlDownloadProgress = job.State.FwdlDownloadProgress ?? s.FwdlDownloadProgress;
            s.IsFwdlCodeplugWriteCompleted = job.State.IsFwdlCodeplugWriteCompleted ?? s.IsFwdlCodeplugWriteCompleted;
            s.IsFwdlTalkgroupXcmpCompleted = job.State.IsFwdlTalkgroupXcmpCompleted ?? s.IsFwdlTalkgroupXcmpCompleted;
            return s;
        }

        private JPJobSummary JpSummary(Job job)
        {
            var s = JsonConvert.DeserializeObject<JPJobSummary>(job.Json, JsonSettings);
            s.JobUuid = job.Uuid;
            s.TimeStamp = TimestampBytes(job.State.TimeStamp);
            s.Tasks = FillTasks(job, s.Tasks);
            return s;
        }

        private Job Find(Guid uuid, bool isJp)
        {
            Job job;
            return jobs.TryGetValue(uuid, out job) && job.IsJp == isJp ? job : null;
        }

        private static bool IsPending(Job job)
        {
            return job.State.JobStatus == JobStatus.None && job.State.LockedBy == null;
        }

        /// <summary>
        /// Sets the job's status, gives it a new timestamp and saves the state.
        /// </summary>
        private void Change(Job job, JobStatus status)
        {
            job.State.JobStatus = status;
            job.State.TimeStamp = NextTimestamp();
            SaveState(job);
        }

        private JobStatusUpdateResult UpdateResult(Job job)
        {
            return new JobStatusUpdateResult
            {
                JobUuid = job.Uuid,
                JobStatus = job.State.JobStatus,
                CruncherStatus = CruncherStatus.None,
                Timestamp = TimestampBytes(job.State.TimeStamp)
            };
        }

        /// <summary>
        /// Finds a job whose timestamp the caller must know; logs the refusal otherwise.
        /// </summary>
        private Job Checked(string who, string operation, Guid uuid, bool isJp, byte[] timeStamp, object request)
        {
            var job = Find(uuid, isJp);
            if (job == null)
            {
                Record(who, operation, uuid, request, "REFUSED: no such job");
                return null;
            }
            if (!SameTimestamp(job, timeStamp))
            {
                Record(who, operation, uuid, request, "REFUSED: stale timestamp (job is " + job.State.JobStatus + ")");
                return null;
            }
            return job;
        }

        #endregion

        #region device programmer jobs

        public List<JobSummary> ListPendingDPJobs(string who, int connectionMethods, int pageIndex, int pageSize)
        {
            lock (sync)
            {
                var all = jobs.Values.Where(j => !j.IsJp && IsPending(j)).Select(DpSummary)
                    .Where(s => (s.ConnectionMethod & connectionMethods) != 0)
                    .OrderBy(s => s.CreatedDate).ThenBy(s => s.JobUuid).ToList();
                long start = (long)(pageIndex - 1) * pageSize;
                var page = new List<JobSummary>();
                for (long i = Math.Max(0, start); i < start + pageSize && i < all.Count; i++)
                {
                    page.Add(all[(int)i]);
                }
                if (page.Count > 0)
                {
                    Log.Console(who + " ListPendingDPJobs page " + pageIndex + ": " + page.Count + " job(s)");
                }
                return page;
            }
        }

        public List<JobSummary> ListRunningFwdlDPJobs()
        {
            lock (sync)
            {
                return jobs.Values.Where(j => !j.IsJp).Select(DpSummary)
                    .Where(s => (s.ConnectionMethod & (int)ConnectionMethod.Wireless) != 0
                        && (s.JobStatus == JobStatus.InProgress || (s.JobStatus >= JobStatus.Expired && s.JobStatus <= JobStatus.FwdlCompleted)))
                    .ToList();
            }
        }

        public List<JobSummary> ListWiredPendingAndSchedulingDPJob()
        {
            lock (sync)
            {
                return jobs.Values.Where(j => !j.IsJp && IsPending(j)).Select(DpSummary)
                    .Where(s => (s.ConnectionMethod & (int)ConnectionMethod.USB) != 0).ToList();
            }
        }

        public JobSummary GetJobSummaryForDP(Guid uuid)
        {
            lock (sync)
            {
                var job = Find(uuid, false);
                return job == null ? null : DpSummary(job);
            }
        }

        /// <summary>
        /// One answer per id, in order: its pending job if any, and whether the server knows the
        /// radio (a job names it, or it was auto-added).
        /// </summary>
        public List<DPJobQueryResult> QueryPendingDPJobByID(string who, DeviceIDType idType, List<string> ids)
        {
            lock (sync)
            {
                var summaries = jobs.Values.Where(j => !j.IsJp).Select(j => new { Job = j, Summary = DpSummary(j) }).ToList();
                var added = AddedRadios();
                var results = new List<DPJobQueryResult>();
                foreach (var id in ids ?? new List<string>())
                {
                    Func<JobSummary, bool> matches = s => idType == DeviceIDType.RadioID
                        ? string.Equals(s.RadioID?.ToString(), id) || string.Equals(s.DeviceID, id, StringComparison.OrdinalIgnoreCase)
                        : string.Equals(s.SerialNumber, id, StringComparison.OrdinalIgnoreCase);
                    var pending = summaries.Where(x => IsPending(x.Job) && matches(x.Summary))
                        .OrderBy(x => x.Summary.CreatedDate).Select(x => x.Summary).FirstOrDefault();
                    results.Add(new DPJobQueryResult
                    {
                        JobSummary = pending,
                        IsManagedRadio = pending != null || summaries.Any(x => matches(x.Summary)) || added.Contains(id, StringComparer.OrdinalIgnoreCase)
                    });
                    if (pending != null)
                    {
                        Log.Console(who + " QueryPendingDPJobByID " + id + ": job " + pending.JobUuid);
                    }
                }
                return results;
            }
        }

        public bool DPLockJob(string who, Guid uuid, byte[] timeStamp)
        {
            lock (sync)
            {
                var job = Checked(who, "DPLockJob", uuid, false, timeStamp, null);
                if (job == null)
                {
                    return false;
                }
                if (!IsPending(job))
                {
                    Record(who, "DPLockJob", uuid, null, "REFUSED: job is " + job.State.JobStatus + (job.State.LockedBy != null ? ", locked by " + job.State.LockedBy : ""));
                    return false;
                }
                job.State.LockedBy = who;
                SaveState(job);
                Record(who, "DPLockJob", uuid, null, "locked");
                return true;
            }
        }

        public void DPUnlockJob(string who, Guid uuid, byte[] timeStamp)
        {
            lock (sync)
            {
                var job = Checked(who, "DPUnlockJob", uuid, false, timeStamp, null);
                if (job != null)
                {
                    job.State.LockedBy = null;
                    SaveState(job);
                    Record(who, "DPUnlockJob", uuid, null, "unlocked");
                }
            }
        }

        public JobStatusUpdateResult DPStartJob(string who, Guid uuid, byte[] timeStamp, bool autoRevertJobStatus)
        {
            lock (sync)
            {
                var job = Checked(who, "DPStartJob", uuid, false, timeStamp, null);
                if (job == null)
                {
                    return null;
                }
                if (job.State.JobStatus != JobStatus.None && job.State.JobStatus != JobStatus.InProgress)
                {
                    Record(who, "DPStartJob", uuid, null, "REFUSED: job is " + job.State.JobStatus);
                    return null;
                }
                job.State.RunningBy = who;
                Change(job, JobStatus.InProgress);
                Record(who, "DPStartJob", uuid, null, "running (autoRevertJobStatus " + autoRevertJobStatus + ")");
                return UpdateResult(job);
            }
        }

        public JobStatusUpdateResult DPPendJob(string who, Guid uuid, byte[] timeStamp)
        {
            lock (sync)
            {
                var job = Checked(who, "DPPendJob", uuid, false, timeStamp, null);
                if (job == null)
                {
                    return null;
                }
                job.State.LockedBy = null;
                job.State.RunningBy = null;
                Change(job, JobStatus.None);
                Record(who, "DPPendJob", uuid, null, "back to pending");
                return UpdateResult(job);
            }
        }

        public byte[] DPDeleteCompletedWriteTask(string who, Guid uuid, Guid taskUuid, int sessionId)
        {
            lock (sync)
            {
                var job = Find(uuid, false);
                if (job == null)
                {
                    Record(who, "DPDeleteCompletedWriteTask", uuid, null, "REFUSED: no such job");
                    return null;
                }
                job.State.DeletedTasks.Add(taskUuid);
                Change(job, job.State.JobStatus);
                Record(who, "DPDeleteCompletedWriteTask", uuid, new { TaskUuid = taskUuid, SessionId = sessionId }, "task " + taskUuid + " done");
                return TimestampBytes(job.State.TimeStamp);
            }
        }

        public JobStatusUpdateResult DPUpdateFWDLProgressJob(string who, Guid uuid, byte[] timeStamp, DPJobUpdateRequest request)
        {
            lock (sync)
            {
                var job = Checked(who, "DPUpdateFWDLProgressJob", uuid, false, timeStamp, request);
                if (job == null)
                {
                    return null;
                }
                if (request != null)
                {
                    job.State.FwdlDownloadProgress = request.GdgJobRadioProgress;
                    job.State.IsFwdlCodeplugWriteCompleted = request.IsFWDLCodeplugWriteComplete;
                    job.State.IsFwdlTalkgroupXcmpCompleted = request.IsFWDLTalkgroupXcmpComplete;
                }
                Change(job, request != null && request.isGdgJobCompleted ? JobStatus.FwdlCompleted : JobStatus.InProgress);
                Record(who, "DPUpdateFWDLProgressJob", uuid, request, "progress " + job.State.FwdlDownloadProgress);
                return UpdateResult(job);
            }
        }

        public void DPFinishJob(string who, Guid uuid, byte[] timeStamp, DPJobUpdateRequest request)
        {
            lock (sync)
            {
                var job = Checked(who, "DPFinishJob", uuid, false, timeStamp, request);
                if (job == null)
                {
                    return;
                }
                Finish(job, "Finished");
                Record(who, "DPFinishJob", uuid, request, request == null ? "finished (identical write or switch-over only)"
                    : "finished" + (request.FileUuid != Guid.Empty ? ", codeplug file " + request.FileUuid : ""));
            }
        }

        private void Finish(Job job, string outcome)
        {
            job.State.LockedBy = null;
            job.State.RunningBy = null;
            job.State.Outcome = outcome;
            Change(job, JobStatus.Complete);
        }

        public List<Guid> CheckCanceledOrRemovedJobs(List<Guid> uuids)
        {
            lock (sync)
            {
                return (uuids ?? new List<Guid>()).Where(u => !jobs.ContainsKey(u) || jobs[u].State.JobStatus == JobStatus.OFF).ToList();
            }
        }

        public bool AutoAddDevice(string who, string deviceUniqueId)
        {
            lock (sync)
            {
                if (!AddedRadios().Contains(deviceUniqueId, StringComparer.OrdinalIgnoreCase))
                {
                    File.AppendAllText(Path.Combine(Root, "radios.txt"), deviceUniqueId + Environment.NewLine);
                }
                Log.Result(who, "AutoAddDevice", Guid.Empty, "radio " + deviceUniqueId + " added");
                return true;
            }
        }

        private List<string> AddedRadios()
        {
            string path = Path.Combine(Root, "radios.txt");
            return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0).ToList() : new List<string>();
        }

        #endregion

        #region job processor jobs and both kinds

        public void JobFailed(string who, Guid uuid, int errorCode)
        {
            lock (sync)
            {
                Job job;
                if (!jobs.TryGetValue(uuid, out job))
                {
                    Record(who, "JobFailed", uuid, null, "REFUSED: no such job (error " + errorCode + ")");
                    return;
                }
                job.State.ErrorCode = errorCode;
                Finish(job, "Failed");
                string name = Enum.GetName(typeof(Pritatro.Common.CustomException.CommonErrorCode), errorCode);
                Record(who, "JobFailed", uuid, new { ErrorCode = errorCode, ErrorName = name }, "failed with error " + errorCode + (name != null ? " (" + name + ")" : ""));
            }
        }

        /// <summary>
        /// The oldest waiting job, now running for the caller with a new timestamp.
        /// </summary>
        public JPJobSummary GetNextJPJob(string who, string machine)
        {
            lock (sync)
            {
                var job = jobs.Values.Where(j => j.IsJp && j.State.JobStatus == JobStatus.None)
                    .OrderBy(j => j.SeenWrite).ThenBy(j => j.Uuid).FirstOrDefault();
                if (job == null)
                {
                    return null;
                }
                job.State.RunningBy = machine;
                Change(job, JobStatus.InProgress);
                Record(who, "GetNextJPJob", job.Uuid, null, "handed out");
                return JpSummary(job);
            }
        }

        public void FinishJPJob(string who, string operation, Guid uuid, byte[] timeStamp, object request)
        {
            lock (sync)
            {
                var job = Checked(who, operation, uuid, true, timeStamp, request);
                if (job != null)
                {
                    Finish(job, "Finished");
                    Record(who, operation, uuid, request, "finished");
                }
            }
        }

        public void ResetRunningJpJobsToAwaiting(string who, string machine)
        {
            lock (sync)
            {
                foreach (var job in jobs.Values.Where(j => j.IsJp && j.State.JobStatus == JobStatus.InProgress && j.State.RunningBy == machine).ToList())
                {
                    job.State.RunningBy = null;
                    Change(job, JobStatus.None);
                    Record(who, "ResetRunningJpJobsToAwaiting", job.Uuid, null, "back to awaiting");
                }
            }
        }

        public void RecordOnly(string who, string operation, object request, string what)
        {
            lock (sync)
            {
                Record(who, operation, Guid.Empty, request, what);
            }
        }

        #endregion

        #region files

        private class Upload
        {
            public Guid JobUuid;
            public FileType FileType;
            public long TotalLength;
            public string Hash;
            public readonly SortedDictionary<int, int> Blocks = new SortedDictionary<int, int>();
        }

        private string FilePath(Guid uuid)
        {
            return Path.Combine(Root, "files", uuid.ToString());
        }

        /// <summary>
        /// The path of the file to serve as uuid: first wraps files/&lt;uuid&gt;.pba into files/&lt;uuid&gt;
        /// when it is newer.
        /// </summary>
        private string ServedPath(Guid uuid)
        {
            string path = FilePath(uuid);
            string pba = path + ".pba";
            if (File.Exists(pba) && (!File.Exists(path) || File.GetLastWriteTimeUtc(pba) > File.GetLastWriteTimeUtc(path)))
            {
                var info = new Pritatro.Common.Communication.CommonUtil.DeviceInfo { ConnectionInfo = new Pritatro.Common.Communication.CommonUtil.ConnectionInfo() };
                File.WriteAllBytes(path, Pritatro.Common.CommonLib.CombineTool.Encode(pba, (int)new FileInfo(pba).Length, info));
                Log.Console("files/" + uuid + ".pba wrapped into files/" + uuid);
            }
            return path;
        }

        /// <summary>
        /// Null when the folder has no such file. Files keep their content under one uuid, except
        /// configurations, which a user may change: only those get a CacheCode, which follows the
        /// content (the program's download cache matches it, and asks for none for other files).
        /// </summary>
        public RMFile GetFile(string who, Guid uuid)
        {
            lock (sync)
            {
                string path = ServedPath(uuid);
                if (!File.Exists(path))
                {
                    Log.Result(who, "GetFile", Guid.Empty, "REFUSED: no file " + uuid + " in files/");
                    return null;
                }
                string hash = Sha256Hex(File.ReadAllBytes(path));
                return new RMFile
                {
                    Uuid = uuid,
                    Length = (int)new FileInfo(path).Length,
                    HashCode = hash,
                    CacheCode = configurationFiles.Contains(uuid) ? hash.Substring(0, 16) : null
                };
            }
        }

        /// <summary>
        /// At most count bytes from offset; empty past the end or for a missing file.
        /// </summary>
        public byte[] GetFileContent(string who, Guid uuid, int offset, int count)
        {
            string path;
            lock (sync)
            {
                path = ServedPath(uuid);
            }
            if (!File.Exists(path) || offset < 0 || count < 0)
            {
                Log.Result(who, "GetFileContentEnhancement", Guid.Empty, "REFUSED: no file " + uuid + " in files/ (or bad offset " + offset + "/" + count + ")");
                return new byte[0];
            }
            using (var stream = File.OpenRead(path))
            {
                if (offset >= stream.Length)
                {
                    return new byte[0];
                }
                stream.Position = offset;
                var buffer = new byte[Math.Min(count, stream.Length - offset)];
                int read = 0;
                while (read < buffer.Length)
                {
                    int n = stream.Read(buffer, read, buffer.Length - read);
                    if (n <= 0)
                    {
                        break;
                    }
                    read += n;
                }
                Log.Console(who + " GetFileContentEnhancement " + uuid + " [" + offset + ", +" + read + ") of " + stream.Length);
                return read == buffer.Length ? buffer : buffer.Take(read).ToArray();
            }
        }

        /// <summary>
        /// Writes the block at its offset into uploads/&lt;uuid&gt;.part. When every byte of the file
        /// has come, checks the SHA-256 and moves it to files/&lt;uuid&gt;, with a copy in the job's
        /// results. Null when the hash does not match.
        /// </summary>
        public RMFile AddFile(string who, Guid jobUuid, FileType fileType, Guid fileUuid, int offset, byte[] block, int blockLength, long totalLength, string hash)
        {
            lock (sync)
            {
                Upload upload;
                if (!uploads.TryGetValue(fileUuid, out upload) || offset == 0)
                {
                    upload = new Upload { JobUuid = jobUuid, FileType = fileType, TotalLength = totalLength, Hash = hash };
                    uploads[fileUuid] = upload;
                }
                string part = Path.Combine(Root, "uploads", fileUuid + ".part");
                using (var stream = new FileStream(part, offset == 0 ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write))
                {
                    stream.Position = offset;
                    stream.Write(block, 0, Math.Min(blockLength, block?.Length ?? 0));
                }
                upload.Blocks[offset] = Math.Min(blockLength, block?.Length ?? 0);
                Log.Console(who + " AddFileEnhancement " + fileUuid + " [" + offset + ", +" + blockLength + ") of " + totalLength);

                var file = new RMFile { Uuid = fileUuid, Length = (int)totalLength, HashCode = hash };
                if (upload.Blocks.Values.Sum(v => (long)v) < totalLength)
                {
                    return file;
                }

                uploads.Remove(fileUuid);
                var content = File.ReadAllBytes(part);
                string actual = Sha256Hex(content);
                if (content.LongLength != totalLength || !string.Equals(actual, hash, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(part);
                    Record(who, "AddFileEnhancement", jobUuid, null, "REFUSED: " + fileType + " file " + fileUuid + " arrived with " + content.LongLength + " bytes, SHA-256 " + actual + ", expected " + totalLength + " bytes, " + hash);
                    return null;
                }
                File.Copy(part, FilePath(fileUuid), true);
                File.Delete(part);
                string folder = Path.Combine(Root, "results", jobUuid.ToString());
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, fileType + "-" + fileUuid), content);
                Record(who, "AddFileEnhancement", jobUuid, null, fileType + " file " + fileUuid + " stored, " + totalLength + " bytes in " + upload.Blocks.Count + " block(s)");
                return file;
            }
        }

        #endregion

        #region groups and keys

        public List<Group> ListGroups()
        {
            string path = Path.Combine(Root, "groups.json");
            return File.Exists(path) ? JsonConvert.DeserializeObject<List<Group>>(File.ReadAllText(path), JsonSettings) : new List<Group>();
        }

        public Dictionary<string, string> ListPreSharedKeyKettle()
        {
            string path = Path.Combine(Root, "presharedkeys.json");
            return File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path), JsonSettings) : new Dictionary<string, string>();
        }

        #endregion

        /// <summary>
        /// Writes the request into results/&lt;job&gt;/NNN-&lt;operation&gt;.json (when there is one) and a
        /// line into results/log.txt.
        /// </summary>
        private void Record(string who, string operation, Guid jobUuid, object request, string what)
        {
            if (request != null)
            {
                string folder = Path.Combine(Root, "results", jobUuid == Guid.Empty ? "other" : jobUuid.ToString());
                Directory.CreateDirectory(folder);
                int n = Directory.GetFiles(folder, "???-*.json").Length + 1;
                File.WriteAllText(Path.Combine(folder, n.ToString("000") + "-" + operation + ".json"), JsonConvert.SerializeObject(request, JsonSettings));
            }
            Log.Result(who, operation, jobUuid, what);
        }

        public static string Sha256Hex(byte[] data)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(data).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>
        /// "$type" in the JSON names an entity class by its short name, e.g. "APXCodeplug".
        /// </summary>
        private class EntityBinder : DefaultSerializationBinder
        {
            private const string EntityNamespace = "Pritatro.CommonCPS.Server.EntityModel";

            public override Type BindToType(string assemblyName, string typeName)
            {
                if (assemblyName == null && !typeName.Contains("."))
                {
                    var type = typeof(JobSummary).Assembly.GetType(EntityNamespace + "." + typeName);
                    if (type != null)
                    {
                        return type;
                    }
                }
                return base.BindToType(assemblyName, typeName);
            }

            public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                if (serializedType.Namespace == EntityNamespace && !serializedType.IsNested)
                {
                    assemblyName = null;
                    typeName = serializedType.Name;
                    return;
                }
                base.BindToName(serializedType, out assemblyName, out typeName);
            }
        }
    }

    /// <summary>
    /// The console, and results/log.txt for what concerns results.
    /// </summary>
    public static class Log
    {
        private static readonly object sync = new object();
        public static string ResultsFile;

        public static void Console(string line)
        {
            lock (sync)
            {
                System.Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
            }
        }

        public static void Result(string who, string operation, Guid jobUuid, string what)
        {
            string line = who + " " + operation + (jobUuid != Guid.Empty ? " job " + jobUuid : "") + ": " + what;
            lock (sync)
            {
                File.AppendAllText(ResultsFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + line + Environment.NewLine);
            }
            Console(line);
        }
    }
}
