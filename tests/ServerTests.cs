using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Autofac;
using Pritatro.Common.CommonLib;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.ExecutorService;
using Pritatro.DPCommon.JobServiceAccessor;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// The program's client of the management server (RMServer) against the server stand-in:
    /// what a user gives the server reaches the program, and what the program sends back arrives.
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// The configuration window's group list, through the accessor the window gets.
        /// </summary>
        [Fact]
        public void GroupListComesFromTheServer()
        {
            using (var environment = new StandInEnvironment())
            {
                Guid north = Guid.NewGuid();
                Guid south = Guid.NewGuid();
                File.WriteAllText(Path.Combine(environment.ServerData, "groups.json"),
                    "[ { \"Uuid\": \"" + north + "\", \"Name\": \"North\" }, { \"Uuid\": \"" + south + "\", \"Name\": \"South\" } ]");
                environment.StartServer();

                var container = MainProgram.ConfigureApplicationAndCreateDependencyContainer(new[] { "/console", "/Executor=ProxyApp" });
                var groups = container.Resolve<IConfigServerAccessor>().GetRadioGroupsFromServer("127.0.0.1", "8731", "", "");

                Assert.Equal(new[] { "North " + north, "South " + south }, groups.Select(g => g.Name + " " + g.Uuid));
            }
        }

        /// <summary>
        /// A codeplug of 700 000 bytes goes down in three blocks (the job's file) onto the radio and
        /// comes back up in four (the written codeplug in its archive) to the server, which checks
        /// the SHA-256 of the whole.
        /// </summary>
        [Fact]
        public void FileOfSeveralBlocksGoesDownAndComesBackByteForByte()
        {
            using (var environment = new StandInEnvironment())
            {
                var codeplug = new byte[700000];
                new Random(4).NextBytes(codeplug);
                codeplug[0] = 0;
                Guid pba = Guid.NewGuid();
                Directory.CreateDirectory(Path.Combine(environment.ServerData, "files"));
                File.WriteAllBytes(Path.Combine(environment.ServerData, "files", pba + ".pba"), codeplug);
                environment.StartServer();
                environment.StartHost("ProxyApp");
                environment.AddRadio("SER010", "SerialNumber=SER010", "ModelNumber=M100");
                Guid job = environment.AddJob("dpjobs", "{ \"JobName\": \"Big write\", \"ConnectionMethod\": 1, \"SerialNumber\": \"SER010\", \"DeviceID\": \"SER010\", " +
                    "\"PbaFileUuid\": \"" + pba + "\", \"Tasks\": [ { \"TaskType\": \"ReadWrite\", \"TaskOpType\": \"Write\" } ] }");

                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPFinishJob job " + job + ": finished"), 90), environment.ResultsLog() + environment.Host.Output);
                Assert.Equal(3, Regex.Matches(environment.Server.Output, "GetFileContentEnhancement " + pba + " ").Count);
                string radio = environment.RadioFile("SER010").Split('\n').Last(l => l.StartsWith("Codeplug=", StringComparison.Ordinal));
                Assert.Equal(codeplug, Convert.FromBase64String(radio.Substring("Codeplug=".Length).Trim()));

                Match stored = Regex.Match(environment.ResultsLog(), "CODEPLUG file ([0-9a-f-]+) stored, \\d+ bytes in 4 block\\(s\\)");
                Assert.True(stored.Success, environment.ResultsLog());
                byte[] uploaded = File.ReadAllBytes(Path.Combine(environment.ServerData, "results", job.ToString(), "CODEPLUG-" + stored.Groups[1].Value));
                Assert.Equal(codeplug, PbaObject.DeserializeFromBytes(CombineTool.Decode(uploaded)[0], false).CodeplugData.Content);
            }
        }

        /// <summary>
        /// Two jobs added together raise two new-job events at once; both reach the program by
        /// the event (the job polling would take a minute), and the program's session stays.
        /// </summary>
        [Fact]
        public void JobsAddedTogetherBothArriveByTheNewJobEvent()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                Guid pba = Guid.NewGuid();
                File.WriteAllText(Path.Combine(environment.ServerData, "files", pba + ".pba"), "NEW codeplug");
                var jobs = new[] { "SER012", "SER013" }.Select(serial =>
                {
                    environment.AddRadio(serial, "SerialNumber=" + serial, "ModelNumber=M100");
                    return "{ \"JobName\": \"Write " + serial + "\", \"ConnectionMethod\": 1, \"SerialNumber\": \"" + serial + "\", \"DeviceID\": \"" + serial + "\", " +
                        "\"PbaFileUuid\": \"" + pba + "\", \"Tasks\": [ { \"TaskType\": \"ReadWrite\", \"TaskOpType\": \"Write\" } ] }";
                }).ToList();
                Assert.True(environment.WaitFor(() => Regex.Matches(environment.Host.Output, "Query job result: NoManage").Count == 2, 30), environment.Host.Output);

                Guid[] added = jobs.Select(json => environment.AddJob("dpjobs", json)).ToArray();

                Assert.True(environment.WaitFor(() => added.All(job => environment.ResultsLog().Contains("DPFinishJob job " + job + ": finished")), 30),
                    environment.ResultsLog() + environment.Server.Output);
                Assert.DoesNotContain("session lost", environment.Server.Output);
            }
        }

        /// <summary>
        /// The device programmer notices the server gone (its ping times out after 60 s), tells
        /// its GUI clients, reconnects when the server is back, and takes a new job again by the
        /// server's event. About three minutes.
        /// </summary>
        [Fact]
        public void DeviceProgrammerSeesTheServerGoAndComeBackAndTakesNewJobsAgain()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("ProxyApp");
                var client = environment.StartGuiClient("dp");
                Assert.EndsWith("= True", client.Ask("connected", "AskDpIfConnectedToServer = ", 30));

                environment.StopServer();
                Assert.True(client.WaitForOutput("callback RMSERVERSTATUS serverConnected=False", 200), client.Output + environment.Host.Output);
                Assert.EndsWith("= False", client.Ask("connected", "AskDpIfConnectedToServer = ", 30));

                environment.StartServer();
                Assert.True(environment.WaitFor(() => client.Ask("connected", "AskDpIfConnectedToServer = ", 30).EndsWith("= True"), 90), client.Output + environment.Host.Output);
                Assert.Contains("callback RMSERVERSTATUS serverConnected=True", client.Output);

                environment.AddRadio("SER011", "SerialNumber=SER011", "ModelNumber=M100");
                Assert.True(environment.WaitFor(() => environment.Host.Output.Contains("Query job result: NoManage"), 30), environment.Host.Output);
                Guid pba = Guid.NewGuid();
                File.WriteAllText(Path.Combine(environment.ServerData, "files", pba + ".pba"), "NEW codeplug");
                Guid job = environment.AddJob("dpjobs", "{ \"JobName\": \"Write after restart\", \"ConnectionMethod\": 1, \"SerialNumber\": \"SER011\", \"DeviceID\": \"SER011\", " +
                    "\"PbaFileUuid\": \"" + pba + "\", \"Tasks\": [ { \"TaskType\": \"ReadWrite\", \"TaskOpType\": \"Write\" } ] }");
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("DPFinishJob job " + job + ": finished"), 30), environment.ResultsLog() + environment.Host.Output);
                Assert.Contains("RM_EVENT_JOB_ENTRY_UPDATE, new job " + job + " to 1 device programmer(s)", environment.Server.Output);
            }
        }
    }
}
