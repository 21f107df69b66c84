using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// Offline jobs: the device programmer started with offline programming among its
    /// connection methods, a GUI client that lists and downloads the server's jobs, and radios of
    /// the jobs' serials attached later.
    /// </summary>
    public class OfflineJobTests
    {
        /// <summary>
        /// Every StartHost in this class passes this argument; the value is used as it stands.
        /// </summary>
        private const string OfflineConnectionMethods = "/ConnectionMethods=16385";

        /// <summary>
        /// Recomputed on each use. Download leaves each job under the OI and OJ subfolders here,
        /// which StoredFiles and the encryption check inspect.
        /// </summary>
        private static string Storage => Path.Combine(StandInEnvironment.HostFolder("ProxyApp"), "Storage");

        /// <summary>
        /// A write job of the radio serial whose codeplug, a text, is the job's PBA file, written
        /// as raw bytes (the server serves it in the program's PBA container).
        /// </summary>
        private static Guid AddWriteJob(StandInEnvironment environment, string serial, string codeplug)
        {
            // A fresh Guid names the codeplug file, so several jobs, even for one serial, never
            // share a file.
            Guid pba = Guid.NewGuid();
            Directory.CreateDirectory(Path.Combine(environment.ServerData, "files"));
            // The codeplug is written as plain text, so later checks compare the radio's decoded
            // codeplug with this same string.
            File.WriteAllText(Path.Combine(environment.ServerData, "files", pba + ".pba"), codeplug);
            // The serial fills the job name, SerialNumber and DeviceID alike. The JSON must begin
            // with "{ \"JobName\"", because the cancellation test edits the stored job by matching
            // that prefix.
            return environment.AddJob("dpjobs", "{ \"JobName\": \"Offline write " + serial + "\", \"ConnectionMethod\": 1, \"SerialNumber\": \"" + serial +
                "\", \"DeviceID\": \"" + serial + "\", \"PbaFileUuid\": \"" + pba + "\", \"Tasks\": [ { \"TaskType\": \"ReadWrite\", \"TaskOpType\": \"Write\" } ] }");
        }

        private static void AttachRadio(StandInEnvironment environment, string serial, string codeplug)
        {
            // Base64 of the UTF-8 bytes keeps the codeplug on one "Codeplug=" line, which
            // RadioCodeplug decodes back to the same text.
            environment.AddRadio(serial, "SerialNumber=" + serial, "ModelNumber=H98UCF9PW6AN", "ConnectionType=USB",
                "Codeplug=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(codeplug)));
        }

        private static string RadioCodeplug(StandInEnvironment environment, string serial)
        {
            // First throws if the radio file has no Codeplug line. Trim strips a trailing '\r'
            // left by splitting on '\n' before Base64 decoding.
            string line = environment.RadioFile(serial).Split('\n').First(l => l.StartsWith("Codeplug=", StringComparison.Ordinal));
            return Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring("Codeplug=".Length).Trim()));
        }

        private static ProgramRunner StartClient(StandInEnvironment environment)
        {
            var client = environment.StartGuiClient("dp");
            // Commands are sent only after the client has printed its WORKITEM callback, waiting
            // up to 30 s; otherwise the test fails with the client's output.
            Assert.True(client.WaitForOutput("callback WORKITEM", 30), client.Output);
            return client;
        }

        /// <summary>
        /// Downloads the jobs and checks that each one came down; returns the client.
        /// </summary>
        private static ProgramRunner Download(StandInEnvironment environment, params Guid[] jobs)
        {
            var client = StartClient(environment);
            // Ask returns the first new line containing the prefix, and its tail must match the
            // number of jobs given. For two jobs that is "= 2 job(s)".
            Assert.EndsWith("= " + jobs.Length + " job(s)", client.Ask("remote", "ListJobsForOfflineProgramming_FromRMServer = ", 90));
            // The downloaded count must also equal the number of jobs asked for, within 120 s.
            Assert.EndsWith("= " + jobs.Length + " job(s)", client.Ask("download " + string.Join(" ", jobs), "DownloadOfflineJob = ", 120));
            foreach (Guid job in jobs)
            {
                // This searches the whole client output, so the status line may have come at any
                // point during the download.
                Assert.Matches("offline job " + job + " .* status=Finished started=False", client.Output);
            }
            return client;
        }

        private static string[] StoredFiles(Guid job)
        {
            // Missing OI or OJ folders are skipped rather than throwing, so a job with nothing
            // stored gives an empty array. Each path is matched on the job Guid anywhere in it,
            // which catches both the job's folder and the files inside.
            return new[] { "OI", "OJ" }.Select(f => Path.Combine(Storage, f)).Where(Directory.Exists)
                .SelectMany(f => Directory.GetFileSystemEntries(f, "*", SearchOption.AllDirectories))
                .Where(f => f.Contains(job.ToString())).ToArray();
        }

        [Fact]
        public void DownloadedJobsAreListedLocallyAndStoredEncrypted()
        {
            using (var environment = new StandInEnvironment())
            {
                Guid first = AddWriteJob(environment, "SEROFF1", "NEW-CODEPLUG-ONE");
                Guid second = AddWriteJob(environment, "SEROFF2", "NEW-CODEPLUG-TWO");
                environment.StartServer();
                environment.StartHost("ProxyApp", OfflineConnectionMethods);

                var client = Download(environment, first, second);

                // The local listing must show both jobs after download.
                Assert.EndsWith("= 2 job(s)", client.Ask("local", "ListJobsForOfflineProgramming_FromLocal = ", 30));
                Assert.EndsWith("= True", client.Ask("pending", "hasPendingOfflineJob = ", 30));
                foreach (Guid job in new[] { first, second })
                {
                    // Each job is laid out as a file named by its Guid under OI and a folder of
                    // the same name under OJ.
                    Assert.True(File.Exists(Path.Combine(Storage, "OI", job.ToString())));
                    Assert.True(Directory.Exists(Path.Combine(Storage, "OJ", job.ToString())));
                    Assert.Matches("DPStartJob job " + job + ": running", environment.ResultsLog());
                }
                // Encryption is checked indirectly: no stored file may contain either codeplug
                // text or either serial as plain text.
                Assert.DoesNotContain(Directory.GetFiles(Storage, "*", SearchOption.AllDirectories),
                    f => File.ReadAllText(f).Contains("NEW-CODEPLUG") || File.ReadAllText(f).Contains("SEROFF"));
            }
        }

        [Fact]
        public void StoredJobRunsOnItsRadioWithoutTheServerAndIsFinishedOnceConnected()
        {
            using (var environment = new StandInEnvironment())
            {
                Guid job = AddWriteJob(environment, "SEROFF1", "NEW-CODEPLUG-ONE");
                environment.StartServer();
                environment.StartHost("ProxyApp", OfflineConnectionMethods);
                Download(environment, job);

                // Attached before the program notices that the server is gone, the job first waits
                // for its check of jobs cancelled on the server to time out (60 s).
                environment.StopServer();
                AttachRadio(environment, "SEROFF1", "OLD-CODEPLUG");
                // The 120 s limit leaves room for the 60 s timeout named above, plus the write.
                Assert.True(environment.WaitFor(() => RadioCodeplug(environment, "SEROFF1") == "NEW-CODEPLUG-ONE", 120), environment.Host.Output);

                // The finish can reach the server only after it is back, hence the wait of up to
                // 180 s.
                environment.StartServer();
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPFinishJob job " + job + ": finished"), 180), environment.Host.Output);
            }
        }

        [Fact]
        public void CancelledJobGoesBackToPendingOnTheServer()
        {
            using (var environment = new StandInEnvironment())
            {
                Guid job = AddWriteJob(environment, "SEROFF2", "NEW-CODEPLUG-TWO");
                environment.StartServer();
                environment.StartHost("ProxyApp", OfflineConnectionMethods);
                var client = Download(environment, job);

                // The answer is the first line that names the job after the command, and that line
                // must carry status=Canceled.
                Assert.Matches("offline job " + job + " .* status=Canceled", client.Ask("canceloffline " + job, "offline job " + job, 60));
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPPendJob job " + job + ": back to pending"), 120), environment.Host.Output);
                // The local listing is asked again until it shows zero, since the server unlock
                // and the local cleanup are not awaited together.
                Assert.True(environment.WaitFor(() => client.Ask("local", "ListJobsForOfflineProgramming_FromLocal = ", 30).EndsWith("= 0 job(s)"), 30), client.Output);
                Assert.Empty(StoredFiles(job));
            }
        }

        [Fact]
        public void ClearingAJobRemovesItsFiles()
        {
            using (var environment = new StandInEnvironment())
            {
                Guid kept = AddWriteJob(environment, "SEROFF1", "NEW-CODEPLUG-ONE");
                Guid cleared = AddWriteJob(environment, "SEROFF2", "NEW-CODEPLUG-TWO");
                environment.StartServer();
                environment.StartHost("ProxyApp", OfflineConnectionMethods);
                var client = Download(environment, kept, cleared);

                // The answer prefix includes "(skipped)", and the line must end with zero jobs.
                Assert.EndsWith("= 0 job(s)", client.Ask("clear " + cleared, "StopJobsAndClearFiles_WhileImportExport (skipped) = ", 60));
                Assert.Empty(StoredFiles(cleared));
                // Clearing one job must leave the other job's files in place.
                Assert.NotEmpty(StoredFiles(kept));
                Assert.EndsWith("= 1 job(s)", client.Ask("local", "ListJobsForOfflineProgramming_FromLocal = ", 30));
                // Searching only after the last "FromLocal" confines the check to the newest local
                // listing, not to earlier download lines.
                Assert.Contains("offline job " + kept, client.Output.Substring(client.Output.LastIndexOf("FromLocal", StringComparison.Ordinal)));
            }
        }

        /// <summary>
        /// The stored job is found from disk with the status the download saved, and decrypted
        /// by a new process.
        /// </summary>
        [Fact]
        public void StoredJobStillRunsOnItsRadioAfterARestartOfTheProgram()
        {
            using (var environment = new StandInEnvironment())
            {
                Guid job = AddWriteJob(environment, "SEROFF1", "NEW-CODEPLUG-ONE");
                environment.StartServer();
                environment.StartHost("ProxyApp", OfflineConnectionMethods);
                Download(environment, job);

                // The restarted host has to find the job on disk, with no new download.
                environment.RestartHost();
                AttachRadio(environment, "SEROFF1", "OLD-CODEPLUG");

                // The server stays up here, so 60 s suffices and no ping timeout is involved.
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPFinishJob job " + job + ": finished"), 60), environment.Host.Output);
                Assert.Equal("NEW-CODEPLUG-ONE", RadioCodeplug(environment, "SEROFF1"));
            }
        }

        [Fact]
        public void FailedDownloadUnlocksTheJobOnTheServerAndKeepsNothing()
        {
            using (var environment = new StandInEnvironment())
            {
                // The job names a codeplug file the server does not have.
                Guid job = environment.AddJob("dpjobs", "{ \"JobName\": \"Offline write SEROFF3\", \"ConnectionMethod\": 1, \"SerialNumber\": \"SEROFF3\", \"DeviceID\": \"SEROFF3\", " +
                    "\"PbaFileUuid\": \"" + Guid.NewGuid() + "\", \"Tasks\": [ { \"TaskType\": \"ReadWrite\", \"TaskOpType\": \"Write\" } ] }");
                environment.StartServer();
                environment.StartHost("ProxyApp", OfflineConnectionMethods);
                var client = StartClient(environment);
                // Because the answer includes "1 job(s)", Ask throws unless the listing offers
                // exactly this job.
                client.Ask("remote", "ListJobsForOfflineProgramming_FromRMServer = 1 job(s)", 90);

                // The codeplug file is absent on the server, so the line for this job must not
                // report Finished or Completed.
                Assert.DoesNotMatch("status=(Finished|Completed)", client.Ask("download " + job, "offline job " + job, 120));
                // Exactly one unlock entry must appear; a second entry would fail this check.
                Assert.Single(Regex.Matches(environment.ResultsLog(), "DPUnlockJob job " + job + ": unlocked").Cast<Match>());
                Assert.EndsWith("= 0 job(s)", client.Ask("local", "ListJobsForOfflineProgramming_FromLocal = ", 30));
                Assert.EndsWith("= False", client.Ask("stored " + job, "IsOfflineJobStoredLocally = ", 30));
                Assert.Empty(StoredFiles(job));
                // Unlocked, the job is offered again.
                client.Ask("remote", "ListJobsForOfflineProgramming_FromRMServer = 1 job(s)", 90);
            }
        }

        [Fact]
        public void JobCancelledOnTheServerIsDroppedInsteadOfRunOnItsRadio()
        {
            using (var environment = new StandInEnvironment())
            {
                Guid job = AddWriteJob(environment, "SEROFF1", "NEW-CODEPLUG-ONE");
                environment.StartServer();
                environment.StartHost("ProxyApp", OfflineConnectionMethods);
                var client = Download(environment, job);

                string jobFile = Path.Combine(environment.ServerData, "dpjobs", job + ".json");
                // The job is turned off on the server by inserting JobStatus before JobName in its
                // stored JSON.
                File.WriteAllText(jobFile, File.ReadAllText(jobFile).Replace("{ \"JobName\"", "{ \"JobStatus\": \"OFF\", \"JobName\""));
                // The radio is attached only once the server has logged the cancellation, so the
                // host sees the cancel before the radio appears.
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("JobCancelled job " + job), 10));
                AttachRadio(environment, "SEROFF1", "OLD-CODEPLUG");

                Assert.True(environment.WaitFor(() => StoredFiles(job).Length == 0, 60), environment.Host.Output);
                Assert.EndsWith("= 0 job(s)", client.Ask("local", "ListJobsForOfflineProgramming_FromLocal = ", 30));
                // The radio keeps its old codeplug, and no finish is reported for the dropped job.
                Assert.Equal("OLD-CODEPLUG", RadioCodeplug(environment, "SEROFF1"));
                Assert.DoesNotContain("DPFinishJob job " + job, environment.ResultsLog());
            }
        }

        [Fact]
        public void NewerServerJobForTheRadioReplacesItsStoredJob()
        {
            using (var environment = new StandInEnvironment())
            {
                Guid old = AddWriteJob(environment, "SEROFF1", "NEW-CODEPLUG-ONE");
                environment.StartServer();
                environment.StartHost("ProxyApp", OfflineConnectionMethods);
                var client = Download(environment, old);

                Guid newer = AddWriteJob(environment, "SEROFF1", "NEWER-CODEPLUG");
                // The newer job must be known to the server before the remote listing is asked
                // for.
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("JobAdded job " + newer), 10));
                // Only one job is offered. The old job's stored files must already be gone at this
                // point.
                client.Ask("remote", "ListJobsForOfflineProgramming_FromRMServer = 1 job(s)", 90);
                Assert.Empty(StoredFiles(old));

                client.Ask("download " + newer, "DownloadOfflineJob = 1 job(s)", 120);
                // The line for the newer job in the duplicates check must show status=Finished.
                Assert.Matches("offline job " + newer + " .* status=Finished", client.Ask("duplicates " + newer, "offline job", 30));
                Assert.EndsWith("= 1 job(s)", client.Ask("local", "ListJobsForOfflineProgramming_FromLocal = ", 30));
                AttachRadio(environment, "SEROFF1", "OLD-CODEPLUG");
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPFinishJob job " + newer + ": finished"), 60), environment.Host.Output);
                // The radio ends with the newer codeplug, not the one first downloaded.
                Assert.Equal("NEWER-CODEPLUG", RadioCodeplug(environment, "SEROFF1"));
            }
        }
    }
}
