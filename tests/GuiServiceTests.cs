/*
 * These tests check the GUI service through a GUI client program started by StandInEnvironment,
 * which also starts the server and a host process. They assert on what the client prints: an
 * "OpenSession" line, "callback WORKITEM" lines with their "  item " lines, and the answers to
 * commands sent with Ask. The helpers add a dpjobs write job whose codeplug is a PBA file in the
 * server's data folder, attach a radio, start a client that has opened its session, and pick out
 * one radio's item lines. One test skips the processes. It builds GUIClientManager and GUIManager
 * directly and registers two Monitor callback fakes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.UIController;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// The GUI service through the GUI client stand-in: sessions, callbacks and the
    /// operations of the device programmer (GuiWcf) and the job processor (JPGUIOperation).
    /// </summary>
    public class GuiServiceTests
    {
        /// <summary>
        /// A write job of a radio (model M100); its codeplug is the raw PBA file of the server.
        /// </summary>
        private static Guid AddWriteJob(StandInEnvironment environment, string serial)
        {
            // The same Guid names the PBA file and goes into the job as PbaFileUuid, so the job
            // points at the file written just below.
            Guid pba = Guid.NewGuid();
            // CreateDirectory does nothing when the folder exists, so several jobs can be added to
            // one environment.
            Directory.CreateDirectory(Path.Combine(environment.ServerData, "files"));
            File.WriteAllText(Path.Combine(environment.ServerData, "files", pba + ".pba"), "NEW codeplug of " + serial);
            // The serial is used as SerialNumber, DeviceID and the job name. The model is always
            // M100, whatever model the radio was attached with. The Guid returned by AddJob is the
            // job's id in the results log.
            return environment.AddJob("dpjobs", "{ \"JobName\": \"Write " + serial + "\", \"ConnectionMethod\": 1, \"SerialNumber\": \"" + serial + "\", \"DeviceID\": \"" + serial +
                "\", \"ModelNumber\": \"M100\", \"PbaFileUuid\": \"" + pba + "\", \"Tasks\": [ { \"TaskType\": \"ReadWrite\", \"TaskOpType\": \"Write\" } ] }");
        }

        /// <summary>
        /// A USB radio; a write session takes deploySeconds to close, so its job runs that long.
        /// </summary>
        private static void AttachRadio(StandInEnvironment environment, string serial, string model = "M100", int deploySeconds = 0)
        {
            // Each radio property is passed as a "key=value" string. With the default
            // DeploySeconds of 0, the write session closes at once.
            environment.AddRadio(serial, "SerialNumber=" + serial, "ModelNumber=" + model, "FirmwareVersion=R01.00.00", "DeploySeconds=" + deploySeconds);
        }

        /// <summary>
        /// The host defaults to "dp", the device programmer; the job processor test passes "jp".
        /// </summary>
        private static ProgramRunner StartClient(StandInEnvironment environment, string host = "dp")
        {
            var client = environment.StartGuiClient(host);
            // The client is handed back only after its "OpenSession" line appears. If it doesn't,
            // the assertion fails with the client's output as the message.
            Assert.True(client.WaitForOutput("OpenSession", 30), client.Output);
            return client;
        }

        /// <summary>
        /// The item lines the client printed for the job of the radio, in order.
        /// </summary>
        private static string[] ItemLines(ProgramRunner client, string serial)
        {
            // The serial is matched with a space on both sides, so " sn=SER001 " does not also
            // pick up the lines of a radio SER0010.
            return client.Output.Split('\n').Where(l => l.Contains("  item ") && l.Contains(" sn=" + serial + " ")).ToArray();
        }

        /// <summary>
        /// The radio takes 15 to deploy, so the job is still running when the client opens its
        /// session after DPStartJob is logged.
        /// </summary>
        [Fact]
        public void SessionOpenedWhileAJobRunsGetsTheJobAndTheServerFlag()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                AttachRadio(environment, "SER001", deploySeconds: 15);
                AddWriteJob(environment, "SER001");
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPStartJob"), 30), environment.Host.Output);

                var client = StartClient(environment);
                Assert.True(client.WaitForOutput("callback WORKITEM", 30), client.Output);
                // First picks the earliest WORKITEM callback, the one sent for the new session. It
                // must already count the running job and show the server as connected.
                string first = client.Output.Split('\n').First(l => l.Contains("callback WORKITEM"));
                Assert.Contains("items=1 serverConnected=True", first);
                // Assert.Matches takes a regular expression; ".*" skips the fields between display
                // and sn.
                Assert.Matches("display=Processing .* sn=SER001 job=Write SER001", ItemLines(client, "SER001").First());
            }
        }

        /// <summary>
        /// The client connects before any radio or job exists, so its first WORKITEM lists no
        /// items.
        /// </summary>
        [Fact]
        public void ClientFollowsAJobOnARadioThroughItsStatesToFinished()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                var client = StartClient(environment);
                Assert.True(client.WaitForOutput("callback WORKITEM items=0 serverConnected=True", 30), client.Output);

                AttachRadio(environment, "SER002");
                AddWriteJob(environment, "SER002");
                Assert.True(client.WaitForOutput("display=Success", 60), client.Output + environment.Host.Output);

                string[] lines = ItemLines(client, "SER002");
                // FindIndex gives -1 when no line matches.
                int downloading = Array.FindIndex(lines, l => l.Contains("state=DownloadingFiles("));
                int written = Array.FindIndex(lines, l => l.Contains("progress=100"));
                int uploading = Array.FindIndex(lines, l => l.Contains("state=awaitingUploadingFiles("));
                // The chained comparisons prove that all three states appear in this order.
                // downloading >= 0 and downloading < written force written >= 1, and written <
                // uploading forces uploading >= 2.
                Assert.True(downloading >= 0 && downloading < written && written < uploading, string.Join("\n", lines));
                // Every item line but the last must show Processing, and the last must show
                // Success.
                Assert.All(lines.Take(lines.Length - 1), l => Assert.Contains("display=Processing", l));
                Assert.Contains("display=Success", lines.Last());
            }
        }

        /// <summary>
        /// The two radios differ in model so that each scan line can be checked separately.
        /// </summary>
        [Fact]
        public void ScanConnectedDevicesListsTheAttachedRadios()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                AttachRadio(environment, "SER003");
                AttachRadio(environment, "SER004", "M200");
                var client = StartClient(environment);

                // Ask sends "scan" and returns the answer line. WaitFor repeats it until the count
                // reads 2, because the radios may not all be seen on the first scan.
                Assert.True(environment.WaitFor(() => client.Ask("scan", "ScanConnectedDevices(ALL) = ", 30).EndsWith("= 2 radio(s)"), 20), client.Output);
                Assert.Contains("radio sn=SER003 id=SER003 model=M100", client.Output);
                Assert.Contains("radio sn=SER004 id=SER004 model=M200", client.Output);

                // Deleting the radio's .radio file in the radio folder detaches it, so the scan is
                // repeated until it shows 1.
                File.Delete(Path.Combine(environment.RadioFolder, "SER003.radio"));
                Assert.True(environment.WaitFor(() => client.Ask("scan", "ScanConnectedDevices(ALL) = ", 30).EndsWith("= 1 radio(s)"), 20), client.Output);
            }
        }

        /// <summary>
        /// The answers are checked before the job, while it runs and after it finishes.
        /// </summary>
        [Fact]
        public void StatusQuestionsAnswerWhileAJobRunsAndAfter()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                var client = StartClient(environment);
                // With no job yet, AtLeastOneJobIsRunning is False.
                Assert.EndsWith("= False", client.Ask("running", "AtLeastOneJobIsRunning = ", 30));

                AttachRadio(environment, "SER005", deploySeconds: 10);
                AddWriteJob(environment, "SER005");
                // DeploySeconds=10 keeps the job running after DPStartJob is logged, long enough
                // for the questions that follow.
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPStartJob"), 60), client.Output);
                Assert.EndsWith("= True", client.Ask("running", "AtLeastOneJobIsRunning = ", 30));
                Assert.EndsWith("= True", client.Ask("server", "GetRMServerStatus = ", 30));
                Assert.EndsWith("= True", client.Ask("connected", "AskDpIfConnectedToServer = ", 30));
                Assert.EndsWith("= False", client.Ask("wired", "AskDpIfWorkingOnWiredMode = ", 30));
                Assert.EndsWith("= Astro", client.Ask("pac", "QueryPACType = ", 30));

                // After Success, no job runs, yet the device programmer still reports being
                // connected to the server.
                Assert.True(client.WaitForOutput("display=Success", 60), client.Output);
                Assert.EndsWith("= False", client.Ask("running", "AtLeastOneJobIsRunning = ", 30));
                Assert.EndsWith("= True", client.Ask("connected", "AskDpIfConnectedToServer = ", 30));
            }
        }

        /// <summary>
        /// The host here is "Cruncher" and the client talks to it as "jp".
        /// </summary>
        [Fact]
        public void JobProcessorAnswersPingAndPingRMServerForTheServerUpAndDown()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("Cruncher");
                var client = StartClient(environment, "jp");

                // "ping" without an id answers True for the client's own session. A random Guid
                // that names no session answers False.
                Assert.EndsWith("= True", client.Ask("ping", "Ping = ", 30));
                Assert.EndsWith("= False", client.Ask("ping " + Guid.NewGuid(), "Ping = ", 30));
                // PingRMServer answers with a code followed by a space. The test expects 0 while
                // the server runs and 2 once StopServer has stopped it.
                Assert.Contains("PingRMServer = 0 ", client.Ask("pingserver 127.0.0.1 8731", "PingRMServer = ", 90));

                environment.StopServer();
                Assert.Contains("PingRMServer = 2 ", client.Ask("pingserver 127.0.0.1 8731", "PingRMServer = ", 90));
            }
        }

        /// <summary>
        /// A client that went away without ending its session is dropped at the next change; the
        /// other clients still get every change.
        /// </summary>
        [Fact]
        public void ClientThatWentAwayIsDroppedAndTheOthersStillGetChanges()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                // Both clients open sessions on the same host; only the one named gone is disposed
                // later.
                var gone = StartClient(environment);
                var staying = StartClient(environment);
                Assert.True(gone.WaitForOutput("callback WORKITEM", 30) && staying.WaitForOutput("callback WORKITEM", 30));
                // The session id is read from the "OpenSession <id>" line, as lowercase hex digits
                // and hyphens.
                string goneId = Regex.Match(gone.Output, "OpenSession ([0-9a-f-]+)").Groups[1].Value;
                // Before gone is disposed, its id still pings as a live session.
                Assert.EndsWith("= True", staying.Ask("ping " + goneId, "Ping = ", 30));
                // Disposing the client ends its program without closing the session. The host
                // finds out only when a callback to it fails.
                gone.Dispose();

                AttachRadio(environment, "SER006");
                AddWriteJob(environment, "SER006");
                Assert.True(staying.WaitForOutput("display=Success", 60), staying.Output + environment.Host.Output);
                // At least five item lines for SER006 show that staying kept getting changes after
                // gone was dropped.
                Assert.True(ItemLines(staying, "SER006").Length >= 5, staying.Output);
                // By now gone's session has been removed, so its id no longer pings.
                Assert.EndsWith("= False", staying.Ask("ping " + goneId, "Ping = ", 30));
            }
        }

        /// <summary>
        /// A monitor whose callback fails is dropped; the monitors after it still get the change.
        /// </summary>
        [Fact]
        public void MonitorWhoseCallbackFailsIsDroppedWithoutStoppingTheOthers()
        {
            // The managers run in-process with a NoLog, without a server or a host.
            var log = new NoLog();
            // guiManager is still null here. The Lazy reads the variable only when its Value is
            // first used, after the next-but-one line has assigned it, and this breaks the
            // circular constructor dependency.
            GUIManager guiManager = null;
            var clients = new GUIClientManager(new Lazy<GUIManager>(() => guiManager), AppConfiguration.Instance, log);
            guiManager = new GUIManager(clients, log);
            var failing = new Monitor();
            var healthy = new Monitor();
            Guid failingId = Guid.NewGuid();
            // The failing monitor is added first, so the healthy one is notified after the failing
            // one has thrown.
            clients.AddClient(new ClientInfo(failingId, failing, clients, log));
            clients.AddClient(new ClientInfo(Guid.NewGuid(), healthy, clients, log));
            Assert.True(clients.IsClientValid(failingId));

            // Fails is set only after both monitors are added. The expected lists below show that
            // each monitor got a WORKITEM callback while it was being added.
            failing.Fails = true;
            // The failing monitor throws on this first notification. It records nothing and is
            // removed, so it never sees OfflineItemsChanged.
            clients.NotifyMonitorRMStatus(false);
            clients.NotifyClientsForOfflineItemChanged();

            Assert.Equal(new[] { "WORKITEM", "RMSERVERSTATUS", "OfflineItemsChanged" }, healthy.Calls);
            Assert.Equal(new[] { "WORKITEM" }, failing.Calls);
            Assert.False(clients.IsClientValid(failingId));
            // HaveAnyClient stays true because the healthy monitor is still registered.
            Assert.True(clients.HaveAnyClient);
        }

        /// <summary>
        /// The live list keeps a failed job for monitors that come later and drops a finished one.
        /// </summary>
        [Fact]
        public void NewSessionListsAFailedJobButNotAFinishedOne()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                AttachRadio(environment, "SER007");
                // SER008 is attached as M200 while AddWriteJob always names M100. The test expects
                // this job to be reported failed and the SER007 job to finish.
                AttachRadio(environment, "SER008", "M200");
                Guid finished = AddWriteJob(environment, "SER007");
                Guid failed = AddWriteJob(environment, "SER008");
                // Both outcomes must be in the results log before the client connects, so its
                // first WORKITEM shows the list as it stands after them.
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPFinishJob job " + finished)
                    && environment.ResultsLog().Contains("JobFailed job " + failed), 60), environment.Host.Output);

                var client = StartClient(environment);
                Assert.True(client.WaitForOutput("callback WORKITEM", 30), client.Output);
                Assert.Contains("callback WORKITEM items=1 ", client.Output);
                // Single requires exactly one item line for the failed job.
                Assert.Matches("display=FAILURE .* sn=SER008 ", ItemLines(client, "SER008").Single());
                Assert.Empty(ItemLines(client, "SER007"));
            }
        }

        /// <summary>
        /// NoLog discards every log call, so the managers can run with no log output.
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
        /// A monitor's callback channel: records the calls, or throws as a broken channel does.
        /// </summary>
        private sealed class Monitor : IGuiItemChangedCallbackContract, ICommunicationObject
        {
            /// <summary>
            /// Callback names are added in the order they arrive; the test compares them as whole
            /// sequences.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            public bool Fails;

            /// <summary>
            /// State always reports Opened, whether or not Fails is set.
            /// </summary>
            public CommunicationState State => CommunicationState.Opened;

            /// <summary>
            /// The event accessors ignore subscribers, so none of these events is ever raised.
            /// </summary>
            public event EventHandler Closed { add { } remove { } }
            public event EventHandler Closing { add { } remove { } }
            public event EventHandler Faulted { add { } remove { } }
            public event EventHandler Opened { add { } remove { } }
            public event EventHandler Opening { add { } remove { } }

            public void GuiItemChangedCallbackMethod(GuiItemChangedEventArgs e)
            {
                // The name recorded is the callback type, such as "WORKITEM" or "RMSERVERSTATUS".
                Call(e.CallbackType.ToString());
            }

            public void OfflineItemsChangedCallbackMethod()
            {
                Call("OfflineItemsChanged");
            }

            private void Call(string what)
            {
                // The exception is thrown before the call is recorded, so a failing monitor's list
                // keeps only the calls it got before Fails was set.
                if (Fails)
                {
                    throw new CommunicationException("The socket connection was aborted.");
                }
                Calls.Add(what);
            }

            /// <summary>
            /// Abort, Close and Open do nothing, so the manager can close or abort a dropped
            /// monitor without an error.
            /// </summary>
            public void Abort()
            {
            }

            public void Close()
            {
            }

            public void Close(TimeSpan timeout)
            {
            }

            /// <summary>
            /// Any use of the asynchronous open and close members throws NotSupportedException.
            /// </summary>
            public IAsyncResult BeginClose(AsyncCallback callback, object state) => throw new NotSupportedException();
            public IAsyncResult BeginClose(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
            public void EndClose(IAsyncResult result) => throw new NotSupportedException();
            public void Open()
            {
            }

            public void Open(TimeSpan timeout)
            {
            }

            public IAsyncResult BeginOpen(AsyncCallback callback, object state) => throw new NotSupportedException();
            public IAsyncResult BeginOpen(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
            public void EndOpen(IAsyncResult result) => throw new NotSupportedException();
        }
    }
}
