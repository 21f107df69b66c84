using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLib;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CustomException;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.FWDL;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// Firmware download over the air (ProxyCore FWDL): the device programmer with the gateway stand-ins
    /// (GDG, PM, PN) and a wireless radio, and the rules the download rests on.
    /// </summary>
    public class FirmwareDownloadTests
    {
        /// <summary>
        /// Used as the radio's file name, serial number and device id, and as the job's
        /// SerialNumber and DeviceID, so the job and the radio match.
        /// </summary>
        private const string Serial = "OTA001";

        [Fact]
        public void FirmwareJobIsBroadcastAndEndsWithTheRadioOnTheNewVersion()
        {
            using (var env = new StandInEnvironment())
            {
                byte[] firmware;
                // PrepareFirmwareJob adds the job before the program starts, so the program finds
                // the job already waiting on the server.
                Guid job = PrepareFirmwareJob(env, true, out firmware);
                env.StartHost("ProxyApp");

                // The fact waits up to 360 s for the job's state file to reach FwdlCompleted. This
                // covers the one-minute talkgroup and polling cycles set in PrepareFirmwareJob and
                // the radio's 20-second download.
                string state = Path.Combine(env.ServerData, "results", job.ToString(), "state.json");
                Assert.True(env.WaitFor(() => File.Exists(state) && File.ReadAllText(state).Contains("\"FwdlCompleted\""), 360),
                    "The job did not finish: " + env.ResultsLog() + env.Host.Output);
                Assert.Contains("DPUpdateFWDLProgressJob job " + job + ": progress 100", env.ResultsLog());
                // Completion alone is not enough: the state file must also record that the
                // codeplug write after the firmware finished.
                Assert.Contains("\"IsFwdlCodeplugWriteCompleted\": true", File.ReadAllText(state));

                // The GDG got the bundle (a BBF without language packs goes as it is), broadcast it
                // and was told to stop once the radio had it all.
                Assert.Equal(firmware, File.ReadAllBytes(Path.Combine(env.GatewayData, "gdg", "files", "1.bbf")));
                Assert.Contains("\"status\":\"ENDED\"", File.ReadAllText(Path.Combine(env.GatewayData, "gdg", "sessions", "1.json")));

                string radio = env.RadioFile(Serial);
                // The radio file ends on the version named in the archive's UpdateData and holds
                // the archive's codeplug, not the old one.
                Assert.Contains("FirmwareVersion=R02.00.00", radio);
                Assert.Contains("Codeplug=" + Convert.ToBase64String(Encoding.ASCII.GetBytes("new codeplug")), radio);
            }
        }

        [Fact]
        public void GdgThatRefusesTheUploadFailsTheJobOnTheServer()
        {
            using (var env = new StandInEnvironment())
            {
                byte[] firmware;
                Guid job = PrepareFirmwareJob(env, true, out firmware);
                File.WriteAllText(Path.Combine(env.GatewayData, "gdg", "refuse-upload"), "No room for firmware");
                var host = env.StartHost("ProxyApp");

                Assert.True(env.WaitFor(() => env.ResultsLog().Contains("JobFailed job " + job + ": failed"), 120),
                    "The job did not fail: " + env.ResultsLog() + host.Output);
                // With the upload refused, no broadcast session file is ever created.
                Assert.Empty(Directory.GetFiles(Path.Combine(env.GatewayData, "gdg", "sessions")));
                // The radio stays on the firmware it started with.
                Assert.Contains("FirmwareVersion=R01.00.00", env.RadioFile(Serial));

                // The download threads do not keep the program from stopping.
                host.Enter();
                // Enter asks the host to stop, and it must exit with code 0 within 60 s.
                Assert.Equal(0, host.WaitForExit(60));
            }
        }

        [Fact]
        public void ArchiveWithoutCodeplugFailsTheJobAndStopsTheBroadcast()
        {
            using (var env = new StandInEnvironment())
            {
                byte[] firmware;
                // Here the archive has no CodeplugData, so the codeplug step after the download
                // has nothing to write.
                Guid job = PrepareFirmwareJob(env, false, out firmware);
                env.StartHost("ProxyApp");

                // The codeplug step comes one delay (a minute) after the radio joined the job.
                Assert.True(env.WaitFor(() => env.ResultsLog().Contains("JobFailed job " + job + ": failed with error " + (int)CommonErrorCode.ERROR_RADIO_SESSION_OPEN_FAIL), 150),
                    "The job did not fail: " + env.ResultsLog() + env.Host.Output);
                string session = Path.Combine(env.GatewayData, "gdg", "sessions", "1.json");
                // The session file exists from the broadcast, and its status must turn to ENDED
                // within 30 s of the failure.
                Assert.True(env.WaitFor(() => File.ReadAllText(session).Contains("\"status\":\"ENDED\""), 30), File.ReadAllText(session));
            }
        }

        [Fact]
        public void GroupJobStartsOnlyWithATalkgroupAndFirmwareAndCanFailFromAnyState()
        {
            // The job has a talkgroup, a flavor and a version, all of which CreatedJob needs to
            // reach Ready.
            var job = new GdsJob { GdsTalkGroupID = 1001, FirmwareFlavor = enumFirmwareFlavor.portableTETRA, FirmwareVersion = "R02.00.00" };
            // Each MoveNext returns the new state and the next call starts from it, so the asserts
            // below trace one path through the state machine.
            Assert.Equal(enumGdsState.Ready, job.MoveNext(enumGdsAction.CreatedJob));
            // The progress thread polls the radios of jobs in these two states.
            Assert.Equal(enumGdsState.enumGdsStateInProgress, job.MoveNext(enumGdsAction.StartedJob));
            // Trace: Stop from InProgress gives Pausing, FailedJob from Pausing gives Failed, and
            // StartedJob after Failed gives Running.
            Assert.Equal(enumGdsState.enumGdsStatePausing, job.MoveNext(enumGdsAction.Stop));
            Assert.Equal(enumGdsState.Failed, job.MoveNext(enumGdsAction.FailedJob));
            Assert.Equal(enumGdsState.Running, job.MoveNext(enumGdsAction.StartedJob));

            var noTalkgroup = new GdsJob { FirmwareFlavor = enumFirmwareFlavor.portableTETRA, FirmwareVersion = "R02.00.00" };
            // Without GdsTalkGroupID, CreatedJob leaves the job in Init.
            Assert.Equal(enumGdsState.Init, noTalkgroup.MoveNext(enumGdsAction.CreatedJob));
        }

        [Fact]
        public void FirmwareJobsShareTalkgroupsByFirmwareAndGetNoneWhenAllAreBusy()
        {
            // The null dependencies are not touched here. The stubbed PM supplies the data groups
            // from which talkgroups are chosen.
            var jobs = new GdsJobListManager(null, null, AppConfiguration.Instance, new NoLog());
            jobs.PmController = new TwoDataGroups();

            // Trace: the first R02.00.00 job takes group 1001, and the same flavor and version
            // again shares 1001. R03.00.00 takes 1002. HardenedTETRA finds both groups taken and
            // gets 0. Only two jobs exist in the end.
            Assert.Equal(1001, jobs.CreateNewJob(enumFirmwareFlavor.portableTETRA, "R02.00.00"));
            Assert.Equal(1001, jobs.CreateNewJob(enumFirmwareFlavor.portableTETRA, "R02.00.00"));
            Assert.Equal(1002, jobs.CreateNewJob(enumFirmwareFlavor.portableTETRA, "R03.00.00"));
            Assert.Equal(0, jobs.CreateNewJob(enumFirmwareFlavor.HardenedTETRA, "R02.00.00"));
            Assert.Equal(2, jobs.CountJobs());
        }

        /// <summary>
        /// What the progress thread makes of a radio's firmware reading; the job list acts on the
        /// FWDL states (stop the broadcast, write the codeplug, fail the job).
        /// </summary>
        [Theory]
        [InlineData(GdgJobRadioState.NotStarted, 0, "00.00.00", "R01.00.00", GdgJobRadioState.NotStarted)]
        [InlineData(GdgJobRadioState.NotStarted, 40, "02.00.00", "R01.00.00", GdgJobRadioState.Transferring)]
        [InlineData(GdgJobRadioState.Transferring, 100, "02.00.00", "R01.00.00", GdgJobRadioState.FWDLTransferred)]
        [InlineData(GdgJobRadioState.Transferred, 0, "00.00.00", "R02.00.00", GdgJobRadioState.FWDLCompleted)]
        [InlineData(GdgJobRadioState.Transferred, 0, "00.00.00", "R01.00.00", GdgJobRadioState.FWDLFailed)]
        [InlineData(GdgJobRadioState.Transferred, 0, "00.00.00", "", GdgJobRadioState.NotStarted)]
        public void RadioReadingGivesItsDownloadState(GdgJobRadioState before, int percent, string pending, string running, GdgJobRadioState expected)
        {
            // The work item is put into the static GdsJobsQueue under the reading's serial,
            // FWSTATE1. The finally block removes it, so the shared queue does not keep it for
            // other facts.
            var work = new ProxyWorkObject(ConnectionMethod.OTA)
            {
                DevInfo = new DeviceInfo { SerialNumber = "FWSTATE1", GdgJobRadioStatusInfo = new GdgJobRadioStatus { RadioJobState = before } }
            };
            GdsJobsQueue.AddWorkItem(work);
            try
            {
                var progress = new AstroFWDLPnRadioListManager(null, null, null, AppConfiguration.Instance, new NoLog());
                var radio = new DeviceInfo
                {
                    SerialNumber = "FWSTATE1",
                    PendingBBFSuiteVersion = "02.00.00",
                    GdgJobRadioStatusInfo = new GdgJobRadioStatus { RadioJobState = before }
                };
                // The reading is what a poll of the radio returns: its download percent, its
                // pending bundle version and its running version.
                var reading = new DeviceInfo { SerialNumber = "FWSTATE1", DownloadPercent = percent, PendingBBFSuiteVersion = pending, SoftwareVersion = running };

                // Trace of the rows: Transferred with running R02.00.00 gives FWDLCompleted.
                // Transferred with R01.00.00 gives FWDLFailed. Transferred with an empty running
                // version gives NotStarted.
                GdgJobRadioStatus status = progress.SetGdgRadioStatus(radio, reading).GdgJobRadioStatusInfo;
                Assert.Equal(expected, status.RadioJobState);
                // The progress is the reading's percent, taken as a double, whatever state
                // results.
                Assert.Equal((double)percent, status.GdgJobRadioProgress);
                if (expected == GdgJobRadioState.FWDLFailed)
                {
                    // Only a failed row is checked for the error code that is kept with the state.
                    Assert.Equal(CommonErrorCode.USER_REJECTED_INSTALATION_BOW, status.FailureErrorCode);
                }
            }
            finally
            {
                GdsJobsQueue.DeleteWorkItem(work);
            }
        }

        /// <summary>
        /// The settings, gateway records, wireless radio and firmware job a user sets up for a
        /// download over the air; starts the server and the gateways. Returns the job's uuid.
        /// </summary>
        private static Guid PrepareFirmwareJob(StandInEnvironment env, bool withCodeplug, out byte[] firmware)
        {
            env.UserSettings["PACsType"] = "Astro";
            // The value is the bitmask of USB, OTA and DPServer, written as its decimal integer.
            env.UserSettings["ConnectionMethods"] = ((int)(ConnectionMethod.USB | ConnectionMethod.OTA | ConnectionMethod.DPServer)).ToString();
            env.UserSettings["PNName"] = "PN1";
            env.UserSettings["GDGName"] = "GDG1";
            env.UserSettings["PMName"] = "PM1";
            // Minutes: the radios are told their talkgroup, and polled, once a minute.
            env.UserSettings["FwdlPnRadioWaitDuration"] = "1";
            env.UserSettings["FwdlXcmpListProcessDelayTime"] = "1";
            // Three plain (unsecured) gateway records on localhost: PN on port 8445, GDG on 8443,
            // PM on 8444. The names match the PNName, GDGName and PMName settings above.
            File.WriteAllText(Path.Combine(env.ProgramFolder, "pnservers.json"),
                "[ {\"PNSName\":\"PN1\",\"SecureConn\":false,\"PNServerIP\":\"127.0.0.1\",\"PortNum\":8445,\"Hostname\":\"localhost\"}," +
                "  {\"PNSName\":\"GDG1\",\"SecureConn\":false,\"PNServerIP\":\"127.0.0.1\",\"PortNum\":8443,\"Hostname\":\"localhost\"}," +
                "  {\"PNSName\":\"PM1\",\"SecureConn\":false,\"PNServerIP\":\"127.0.0.1\",\"PortNum\":8444,\"Hostname\":\"localhost\"} ]");
            env.AddRadio(Serial, "SerialNumber=" + Serial, "RadioID=1001", "ModelNumber=M25URS9PW1AN", "ConnectionType=Unknown",
                "OtapConnectionType=IP_IP_BBF", "IPAddress=127.0.0.1", "FirmwareVersion=R01.00.00", "RadioBBFSuiteVersion=01.00.00",
                "FwdlDownloadSeconds=20", "CodeplugVersion=CP1", "Codeplug=" + Convert.ToBase64String(Encoding.ASCII.GetBytes("old codeplug")));

            firmware = new byte[4000];
            // The fixed seed gives the same 4000 bytes on every run; the first fact compares them
            // byte for byte with what the GDG stored.
            new Random(8).NextBytes(firmware);
            string bbf = Path.Combine(env.Root, "firmware.bbf");
            File.WriteAllBytes(bbf, firmware);
            string pba = Path.Combine(env.Root, "upgrade.pba");
            // The fragment ends with a comma so that it can sit in front of UpdateData, or be left
            // out entirely when withCodeplug is false.
            string codeplug = "\"CodeplugData\": { \"CPVersion\": \"CP2\", \"Content\": \"" + Convert.ToBase64String(Encoding.ASCII.GetBytes("new codeplug")) + "\" },";
            File.WriteAllText(pba, "{ " + (withCodeplug ? codeplug : "") +
                " \"UpdateData\": { \"FirmwareVersion\": \"R02.00.00\", \"MemoryImages\": [ { \"FileType\": \"ASTRO_BBF\", \"FilePath\": \"" + bbf + "\" } ] } }");
            Guid pbaFile = Guid.NewGuid();
            // The archive is encoded with CombineTool for the radio's serial and stored on the
            // server under pbaFile, which the job names as its PbaFileUuid.
            env.AddServerFile(pbaFile, CombineTool.Encode(pba, (int)new FileInfo(pba).Length, new DeviceInfo { SerialNumber = Serial }));

            // The gdg folder is made before the gateways start. The facts read its files and
            // sessions folders, and one writes its refuse-upload marker there.
            Directory.CreateDirectory(Path.Combine(env.GatewayData, "gdg"));
            env.StartServer();
            env.StartGateways();
            return env.AddJob("dpjobs", "{ \"JobName\": \"Firmware " + Serial + "\", \"ConnectionMethod\": 128, \"SerialNumber\": \"" + Serial +
                "\", \"DeviceID\": \"" + Serial + "\", \"RadioID\": 1001, \"ModelNumber\": \"M25URS9PW1AN\", \"FirmwareVer\": \"R02.00.00\"," +
                " \"PbaFileUuid\": \"" + pbaFile + "\", \"Tasks\": [ { \"TaskType\": \"ReadWrite\", \"TaskOpType\": \"Upgrade\" } ] }");
        }

        /// <summary>
        /// Discards every log call, so units built here need no log output.
        /// </summary>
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

        /// <summary>
        /// A PM with two firmware-capable data groups (talkgroups 1001 and 1002).
        /// </summary>
        private sealed class TwoDataGroups : IASTRO_PM_Controller
        {
            /// <summary>
            /// Returns two data groups, 1001 and 1002, both marked fwdlCapable. These are the only
            /// talkgroups GdsJobListManager can hand out in the talkgroup fact.
            /// </summary>
            public ASTRO_FWDL_TrunkingDataGroupList populateTrunkingList()
            {
                var list = new ASTRO_FWDL_TrunkingDataGroupList();
                list.createNewList("<TrunkingDataGroupList xmlns=\"pmi/xsd\">" + Group(1001) + Group(1002) + "</TrunkingDataGroupList>");
                return list;
            }

            public Task<int> AddRemoveRadio(GdsJob job, bool removeRadio)
            {
                // Reports 1 at once, as a completed task.
                return Task.FromResult(1);
            }

            private static string Group(int id)
            {
                // Uses the id both as groupId and objectId; the other fields hold fixed
                // placeholder text.
                return "<TrunkingDataGroup><groupId>" + id + "</groupId><groupAlias>g</groupAlias><fwdlCapable>true</fwdlCapable>" +
                    "<timestamp>t</timestamp><objectId>" + id + "</objectId><securitygroupRefUri>/s</securitygroupRefUri></TrunkingDataGroup>";
            }
        }
    }
}
