using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLib;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CustomException;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore;
using Pritatro.Common.ProxyCore.Device;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// The device programmer's server jobs on simulated radios: a user attaches
    /// radios (files in the radio folder) and puts jobs and their codeplug files into the server
    /// stand-in's data folder; the tests read what the radio holds and what the server recorded.
    /// </summary>
    public class DeviceProgrammerTests
    {
        private const string OldCodeplug = "OLD codeplug";

        /// <summary>
        /// The job's codeplug file as a user writes it: files/&lt;uuid&gt;.pba (a PBA JSON document or the
        /// raw codeplug), which the server hands out in the program's container.
        /// </summary>
        private static Guid AddPba(StandInEnvironment environment, string content)
        {
            Guid uuid = Guid.NewGuid();
            Directory.CreateDirectory(Path.Combine(environment.ServerData, "files"));
            File.WriteAllText(Path.Combine(environment.ServerData, "files", uuid + ".pba"), content);
            return uuid;
        }

        private static string CodeplugPba(string codeplug, string version)
        {
            return "{ \"CodeplugData\": { \"CPVersion\": \"" + version + "\", \"Content\": \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(codeplug)) + "\" } }";
        }

        /// <summary>
        /// A USB job of the radio with one task (Read, Write or Upgrade) for model M100.
        /// </summary>
        private static Guid AddJob(StandInEnvironment environment, string serial, string task, Guid? pba = null)
        {
            return environment.AddJob("dpjobs", "{ \"JobName\": \"" + task + " " + serial + "\", \"ConnectionMethod\": 1, \"SerialNumber\": \"" + serial +
                "\", \"DeviceID\": \"" + serial + "\", \"ModelNumber\": \"M100\"" + (pba.HasValue ? ", \"PbaFileUuid\": \"" + pba + "\"" : "") +
                ", \"Tasks\": [ { \"TaskType\": \"ReadWrite\", \"TaskOpType\": \"" + task + "\" } ] }");
        }

        private static void AttachRadio(StandInEnvironment environment, string serial, string model = "M100", string codeplug = OldCodeplug, int deploySeconds = 0)
        {
            environment.AddRadio(serial, "SerialNumber=" + serial, "ModelNumber=" + model, "FirmwareVersion=R01.00.00", "CodeplugVersion=CP1",
                "Codeplug=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(codeplug)), "DeploySeconds=" + deploySeconds);
        }

        private static string RadioValue(StandInEnvironment environment, string serial, string key)
        {
            return environment.RadioFile(serial).Split('\n').Last(l => l.StartsWith(key + "=", StringComparison.Ordinal)).Substring(key.Length + 1).Trim();
        }

        private static string RadioCodeplug(StandInEnvironment environment, string serial)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(RadioValue(environment, serial, "Codeplug")));
        }

        private static void WaitForResult(StandInEnvironment environment, string line, int timeoutSeconds = 60)
        {
            Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains(line), timeoutSeconds),
                "No '" + line + "' in the server's results:\n" + environment.ResultsLog() + environment.Host.Output);
        }

        /// <summary>
        /// A GUI client with confirmation on: the radio's jobs wait for the user. Returns the
        /// client once the job's item waits.
        /// </summary>
        private static ProgramRunner WaitingForConfirmation(StandInEnvironment environment, string serial, out Guid job, out string item)
        {
            var client = environment.StartGuiClient("dp");
            client.Ask("confirm true", "ConfirmationSettingChanged done", 30);
            AttachRadio(environment, serial);
            job = AddJob(environment, serial, "Write", AddPba(environment, CodeplugPba("NEW codeplug", "CP2")));
            Assert.True(client.WaitForOutput("state=PENDING", 60), client.Output + environment.Host.Output);
            item = Regex.Match(client.Output, "item ([0-9a-f-]+) state=PENDING").Groups[1].Value;
            return client;
        }

        [Fact]
        public void WriteJobLeavesTheNewCodeplugOnTheRadioAndFinishesOnTheServer()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                AttachRadio(environment, "SER001");
                Guid job = AddJob(environment, "SER001", "Write", AddPba(environment, CodeplugPba("NEW codeplug", "CP2")));

                WaitForResult(environment, "DPFinishJob job " + job + ": finished, codeplug file");
                Assert.Equal("NEW codeplug", RadioCodeplug(environment, "SER001"));
                Assert.Equal("CP2", RadioValue(environment, "SER001", "CodeplugVersion"));
            }
        }

        /// <summary>
        /// The job waits on the server until its radio is attached; the attach finds it.
        /// </summary>
        [Fact]
        public void ReadJobUploadsTheCodeplugOfTheRadioAttachedLater()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                Guid job = AddJob(environment, "SER002", "Read");
                WaitForResult(environment, "JobAdded job " + job, 10);
                AttachRadio(environment, "SER002");

                WaitForResult(environment, "DPFinishJob job " + job + ": finished, codeplug file");
                string file = Regex.Match(environment.ResultsLog(), "DPFinishJob job " + job + ": finished, codeplug file ([0-9a-f-]+)").Groups[1].Value;
                byte[] uploaded = File.ReadAllBytes(Path.Combine(environment.ServerData, "results", job.ToString(), "CODEPLUG-" + file));
                PbaObject pba = PbaObject.DeserializeFromBytes(CombineTool.Decode(uploaded)[0], false);
                Assert.Equal(OldCodeplug, Encoding.UTF8.GetString(pba.CodeplugData.Content));
                Assert.Equal(OldCodeplug, RadioCodeplug(environment, "SER002"));
            }
        }

        /// <summary>
        /// The radio refuses a write of what it holds; the job finishes without a session (and
        /// without a codeplug file to upload).
        /// </summary>
        [Fact]
        public void WriteOfTheCodeplugTheRadioHoldsFinishesAsIdentical()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                AttachRadio(environment, "SER003");
                Guid job = AddJob(environment, "SER003", "Write", AddPba(environment, OldCodeplug));

                WaitForResult(environment, "DPFinishJob job " + job + ": finished (identical write");
                Assert.DoesNotContain("LastSession=", environment.RadioFile("SER003"));
            }
        }

        [Fact]
        public void UpgradeOverUsbInstallsTheFirmwareOfTheArchive()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                AttachRadio(environment, "SER004");
                Guid job = AddJob(environment, "SER004", "Upgrade", AddPba(environment, "{ \"UpdateData\": { \"FirmwareVersion\": \"R02.05.00\" } }"));

                WaitForResult(environment, "DPFinishJob job " + job + ": finished");
                Assert.Equal("R02.05.00", RadioValue(environment, "SER004", "FirmwareVersion"));
                Assert.Equal(OldCodeplug, RadioCodeplug(environment, "SER004"));
            }
        }

        [Fact]
        public void JobForAnotherModelFailsOnTheServerAndLeavesTheRadioAlone()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                AttachRadio(environment, "SER005", "M200");
                Guid job = AddJob(environment, "SER005", "Write", AddPba(environment, CodeplugPba("NEW codeplug", "CP2")));

                WaitForResult(environment, "JobFailed job " + job + ": failed with error");
                Assert.Contains("(EDeviceModelNumberMismatch)", environment.ResultsLog());
                Assert.DoesNotContain("DPFinishJob job " + job, environment.ResultsLog());
                Assert.Equal(OldCodeplug, RadioCodeplug(environment, "SER005"));
            }
        }

        [Fact]
        public void JobCancelledOnTheServerWhileWaitingDoesNotRun()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                var client = WaitingForConfirmation(environment, "SER006", out Guid job, out string item);

                string jobFile = Path.Combine(environment.ServerData, "dpjobs", job + ".json");
                File.WriteAllText(jobFile, File.ReadAllText(jobFile).Replace("{ \"JobName\"", "{ \"JobStatus\": \"OFF\", \"JobName\""));
                Assert.True(client.WaitForOutput("item " + item + " state=Delete_JobCancelFromServer", 30), client.Output + environment.Host.Output);
                client.Ask("exec " + item, "ExectueJob " + item + " done", 30);

                System.Threading.Thread.Sleep(5000);
                Assert.DoesNotContain("DPStartJob job " + job, environment.ResultsLog());
                Assert.Equal(OldCodeplug, RadioCodeplug(environment, "SER006"));
            }
        }

        /// <summary>
        /// Detaching ends the radio's waiting item and gives the job back to the server, which
        /// hands it out again when the radio returns.
        /// </summary>
        [Fact]
        public void DetachedRadioGivesBackItsWaitingJob()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                var client = WaitingForConfirmation(environment, "SER007", out Guid job, out string item);
                string radio = environment.RadioFile("SER007");
                string locked = "DPLockJob job " + job + ": locked", unlocked = "DPUnlockJob job " + job + ": unlocked";
                int Count(string result) => Regex.Matches(environment.ResultsLog(), result).Count;

                // Discovery looks at the radio folder once a second and tells of a detach only after
                // it has seen the attach, so each change waits for the one before to be seen.
                Assert.True(environment.Host.WaitForOutput("event type: CCCDeviceAttached", 30), environment.Host.Output);
                File.Delete(Path.Combine(environment.RadioFolder, "SER007.radio"));
                Assert.True(environment.Host.WaitForOutput("event type: CCCDeviceDetached", 30), environment.Host.Output);
                Assert.True(environment.WaitFor(() => Count(unlocked) == Count(locked), 30), environment.ResultsLog());
                Assert.DoesNotContain("DPStartJob job " + job, environment.ResultsLog());

                int locks = Count(locked);
                File.WriteAllText(Path.Combine(environment.RadioFolder, "SER007.radio"), radio);
                Assert.True(environment.WaitFor(() => Count(locked) == locks + 1, 60), environment.ResultsLog());
                Assert.True(environment.WaitFor(() => Regex.Matches(client.Output, "state=PENDING").Count > 1, 30), client.Output);
                string again = Regex.Matches(client.Output, "item ([0-9a-f-]+) state=PENDING").Cast<Match>().Last().Groups[1].Value;
                client.Ask("exec " + again, "ExectueJob " + again + " done", 30);
                WaitForResult(environment, "DPFinishJob job " + job + ": finished");
            }
        }

        /// <summary>
        /// The server stops while the radio takes over the new codeplug: the result cannot be sent
        /// (two tries, then the 60 s channel timeout), is cached, and goes up once the server is
        /// back. About two and a half minutes.
        /// </summary>
        [Fact]
        public void ResultThatCannotBeUploadedIsSentWhenTheServerIsBack()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                AttachRadio(environment, "SER008", deploySeconds: 20);
                Guid job = AddJob(environment, "SER008", "Write", AddPba(environment, CodeplugPba("NEW codeplug", "CP2")));
                WaitForResult(environment, "DPDeleteCompletedWriteTask job " + job);

                environment.StopServer();
                string cache = Path.Combine(StandInEnvironment.HostFolder("ProxyApp"), "uploadRetryProxyCacheFiles", job + ".pcp");
                Assert.True(environment.WaitFor(() => File.Exists(cache), 200), environment.Host.Output);
                Assert.Equal("NEW codeplug", RadioCodeplug(environment, "SER008"));

                environment.StartServer();
                WaitForResult(environment, "DPFinishJob job " + job + ": finished, codeplug file", 150);
                Assert.True(environment.WaitFor(() => !File.Exists(cache), 10));
            }
        }

        private sealed class NoLog : ICommonLog
        {
            public void Loging(string content, LogLevel level = LogLevel.Default)
            {
            }

            public void Loging(Exception ex)
            {
            }

            public void LogTrace(string content)
            {
            }
        }

        private static ProxyWorkObject Item(ConnectionMethod connection, WorkStatus status = WorkStatus.DownloadJob, string serial = "SER1")
        {
            return new ProxyWorkObject(new AstroDevice(serial, serial), status, connection,
                new JobSummary { JobUuid = Guid.NewGuid(), DeviceID = serial, SerialNumber = serial, TimeStamp = new byte[8] });
        }

        /// <summary>
        /// Runs test with the limits set on the program's configuration, and restores them.
        /// </summary>
        private static void WithLimits(int items, int wired, int wireless, int mixed, Action<AppConfiguration> test)
        {
            var configuration = AppConfiguration.Instance;
            var saved = new[] { configuration.WorkItemMaxCount, configuration.WiredMaxConcurrentReadWrite, configuration.WirelessMaxConcurrentReadWrite,
                configuration.MixedMaxConcurrentReadWrite, configuration.JobPacing };
            try
            {
                configuration.WorkItemMaxCount = items;
                configuration.WiredMaxConcurrentReadWrite = wired;
                configuration.WirelessMaxConcurrentReadWrite = wireless;
                configuration.MixedMaxConcurrentReadWrite = mixed;
                configuration.JobPacing = 0;
                test(configuration);
            }
            finally
            {
                configuration.WorkItemMaxCount = saved[0];
                configuration.WiredMaxConcurrentReadWrite = saved[1];
                configuration.WirelessMaxConcurrentReadWrite = saved[2];
                configuration.MixedMaxConcurrentReadWrite = saved[3];
                configuration.JobPacing = saved[4];
            }
        }

        /// <summary>
        /// Radios on USB and in the dock share the wired limit, over-the-air ones the wireless
        /// limit, and all of them the mixed one; a slot given back twice counts once.
        /// </summary>
        [Fact]
        public void RunningItemsAreLimitedPerConnectionAndInAll()
        {
            WithLimits(16, 1, 1, 2, configuration =>
            {
                var resource = new DPWorkResource(configuration, new NoLog());
                var usb = Item(ConnectionMethod.USB);
                Assert.True(resource.GetExecutiongResource(usb));
                Assert.False(resource.GetExecutiongResource(Item(ConnectionMethod.DOCK)));
                Assert.True(resource.GetExecutiongResource(Item(ConnectionMethod.APCO25_OTAP)));

                resource.ReleaseExecutingResource(usb);
                resource.ReleaseExecutingResource(usb);
                Assert.True(resource.GetExecutiongResource(Item(ConnectionMethod.USB)));
                Assert.False(resource.GetExecutiongResource(Item(ConnectionMethod.DOCK)));
            });
        }

        /// <summary>
        /// A radio has one item at a time, whether it came from the attach (keyed by the radio) or
        /// from a server job (keyed by the job's device id), and under the key the job polling
        /// asks with; past the work-item limit an item waits in the buffer; a cached result whose
        /// cache file is gone (the job was stopped) is refused, and so is an item past its
        /// admission stage.
        /// </summary>
        [Fact]
        public void WorkItemManagerAdmitsOneItemPerRadio()
        {
            WithLimits(2, 4, 4, 4, configuration =>
            {
                var manager = new DPWorkItemManager(null, null, null, null, null, configuration, new NoLog());
                var attached = new ProxyWorkObject(new AstroDevice("SER1", "SER1"), WorkStatus.QueryJob, ConnectionMethod.USB);

                Assert.True(manager.AddWorkItem(attached));
                Assert.True(manager.HasWorkItemForDevice(DPWorkItemManager.GetUniqueKey(ConnectionMethod.Usb | ConnectionMethod.Wifi, "SER1")));
                Assert.False(manager.AddWorkItem(Item(ConnectionMethod.USB, serial: "SER1")));
                Assert.False(manager.AddWorkItem(new ProxyWorkObject(new AstroDevice("SER1", "SER1"), WorkStatus.QueryJob, ConnectionMethod.USB)));

                Assert.True(manager.AddWorkItem(Item(ConnectionMethod.USB, serial: "SER2")));
                Assert.True(manager.AddWorkItem(Item(ConnectionMethod.USB, serial: "SER3")));
                Assert.False(manager.HasFreeResourcesForJobPolling());
                Assert.True(manager.HasWorkItemForDevice(DPWorkItemManager.GetUniqueKey(ConnectionMethod.USB, "SER3")));

                Assert.False(manager.AddWorkItem(Item(ConnectionMethod.USB, WorkStatus.UploadReport, "SER4")));
                Assert.Throws<CommonException>(() => manager.AddWorkItem(Item(ConnectionMethod.USB, WorkStatus.ExecuteJob, "SER4")));
            });
        }
    }
}
