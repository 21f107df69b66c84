using System;
using System.IO;
using System.Linq;
using System.Text;
using Pritatro.Common.CommonLib;
using Pritatro.Common.Communication.CommonUtil;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// Offline jobs (issue 7): the device programmer started with offline programming among its
    /// connection methods, a GUI client that lists and downloads the server's jobs, and radios of
    /// the jobs' serials attached later.
    /// </summary>
    public class OfflineJobTests
    {
        private const string OfflineConnectionMethods = "/ConnectionMethods=16385";

        private static string Storage => Path.Combine(StandInEnvironment.HostFolder("ProxyApp"), "Storage");

        /// <summary>
        /// A write job of the radio serial whose codeplug (a PBA file on the server) is text.
        /// </summary>
        private static Guid AddWriteJob(StandInEnvironment environment, string serial, string codeplug)
        {
            Guid pba = Guid.NewGuid();
            environment.AddServerFile(pba, Pba(codeplug, serial));
            return environment.AddJob("dpjobs", "{ \"JobName\": \"Offline write " + serial + "\", \"ConnectionMethod\": 1, \"SerialNumber\": \"" + serial +
                "\", \"DeviceID\": \"" + serial + "\", \"PbaFileUuid\": \"" + pba + "\", \"Tasks\": [ { \"TaskType\": \"ReadWrite\", \"TaskOpType\": \"Write\" } ] }");
        }

        private static byte[] Pba(string codeplug, string serial)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(codeplug);
            string temp = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(temp, bytes);
                return CombineTool.Encode(temp, bytes.Length, new DeviceInfo { SerialNumber = serial });
            }
            finally
            {
                File.Delete(temp);
            }
        }

        private static void AttachRadio(StandInEnvironment environment, string serial, string codeplug)
        {
            environment.AddRadio(serial, "SerialNumber=" + serial, "ModelNumber=H98UCF9PW6AN", "ConnectionType=USB",
                "Codeplug=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(codeplug)));
        }

        private static string RadioCodeplug(StandInEnvironment environment, string serial)
        {
            string line = environment.RadioFile(serial).Split('\n').First(l => l.StartsWith("Codeplug=", StringComparison.Ordinal));
            return Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring("Codeplug=".Length).Trim()));
        }

        private static ProgramRunner StartClient(StandInEnvironment environment)
        {
            var client = environment.StartGuiClient("dp");
            Assert.True(client.WaitForOutput("callback WORKITEM", 30), client.Output);
            return client;
        }

        /// <summary>
        /// Downloads the jobs and checks that each one came down; returns the client.
        /// </summary>
        private static ProgramRunner Download(StandInEnvironment environment, params Guid[] jobs)
        {
            var client = StartClient(environment);
            Assert.NotNull(client.Ask("remote", "ListJobsForOfflineProgramming_FromRMServer = " + jobs.Length + " job(s)", 90));
            Assert.NotNull(client.Ask("download " + string.Join(" ", jobs), "DownloadOfflineJob = " + jobs.Length + " job(s)", 120));
            foreach (Guid job in jobs)
            {
                Assert.Contains("offline job " + job + " ", client.Output);
                Assert.Matches("offline job " + job + " .* status=Finished started=False", client.Output);
            }
            return client;
        }

        private static string[] StoredFiles(Guid job)
        {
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

                Assert.NotNull(client.Ask("local", "ListJobsForOfflineProgramming_FromLocal = 2 job(s)", 30));
                Assert.NotNull(client.Ask("pending", "hasPendingOfflineJob = True", 30));
                foreach (Guid job in new[] { first, second })
                {
                    Assert.True(File.Exists(Path.Combine(Storage, "OI", job.ToString())));
                    Assert.True(Directory.Exists(Path.Combine(Storage, "OJ", job.ToString())));
                    Assert.Matches("DPStartJob job " + job + ": running", environment.ResultsLog());
                }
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

                environment.StopServer();
                AttachRadio(environment, "SEROFF1", "OLD-CODEPLUG");
                Assert.True(environment.WaitFor(() => RadioCodeplug(environment, "SEROFF1") == "NEW-CODEPLUG-ONE", 60), environment.Host.Output);

                environment.StartServer();
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPFinishJob job " + job + ": finished"), 180), environment.Host.Output);
            }
        }
    }
}
