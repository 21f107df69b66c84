using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Pritatro.Common.CommonLib;
using Pritatro.Common.Communication.CommonUtil;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// The job processor: jobs a user puts into jpjobs/ of the server's data folder,
    /// run through the programming-tool stand-in (/CPSPath=) and finished on the server.
    /// </summary>
    public class JobProcessorTests
    {
        /// <summary>
        /// The tool's path is built from the stub's output folder and passed to the host as one
        /// "/CPSPath=&lt;path&gt;" argument.
        /// </summary>
        private static string ToolArgument => "/CPSPath=" + Path.Combine(ProgramRunner.OutputFolder("stubs/StandIns/ProgrammingTool"), "ProgrammingTool.exe");

        /// <summary>
        /// A result that could not be sent to the server is kept in this folder as "&lt;job
        /// id&gt;.ccp".
        /// </summary>
        private static string CacheFolder => Path.Combine(StandInEnvironment.HostFolder("Cruncher"), "uploadRetryCruncherCacheFiles");

        /// <summary>
        /// A configuration-mode write job; a null codeplug gives a configuration without text,
        /// which the tool cannot write.
        /// </summary>
        private static Guid AddWriteJob(StandInEnvironment environment, string serial, string codeplug)
        {
            // The newlines in the codeplug become the two characters \n so that it is a valid JSON
            // string. For example, "channel1=450.000\n" reads back as the same text with a
            // newline. With a null codeplug the DBNode property is left out.
            return environment.AddJob("jpjobs", "{ \"JobName\": \"write " + serial + "\", \"Tasks\": [ { \"TaskOpType\": \"Write\" } ], " +
                "\"Radio\": { \"SerialNumber\": \"" + serial + "\", \"DeviceID\": \"" + serial + "\", \"ProductFamily\": 1 }, " +
                "\"Configuration\": { \"Uuid\": \"" + Guid.NewGuid() + "\", \"Name\": \"fleet\", \"ProductFamily\": \"ASTRO\"" +
                (codeplug == null ? "" : ", \"DBNode\": \"" + codeplug.Replace("\n", "\\n") + "\"") + " }, \"IsTemplateModeJob\": false }");
        }

        private static bool Recorded(StandInEnvironment environment, string operation, Guid job, string what)
        {
            // The check is a substring match on one results-log entry, for example
            // "PrecheckedCodeplugForJob job <id>: finished".
            return environment.ResultsLog().Contains(operation + " job " + job + ": " + what);
        }

        private static string Request(StandInEnvironment environment, Guid job, string operation)
        {
            // Single fails unless the job has exactly one request file for the operation, named
            // "*-<operation>.json".
            return File.ReadAllText(Directory.GetFiles(Path.Combine(environment.ServerData, "results", job.ToString()), "*-" + operation + ".json").Single());
        }

        /// <summary>
        /// The file of the type the program uploaded for the job, checked to be the one the
        /// request names.
        /// </summary>
        private static byte[] UploadedFile(StandInEnvironment environment, Guid job, string fileType, string request)
        {
            // Uploaded files are named "<type>-<name>". The Substring removes the type and its
            // hyphen: "PBA-x.pba" gives "x.pba". That name must appear quoted in the request.
            string file = Directory.GetFiles(Path.Combine(environment.ServerData, "results", job.ToString()), fileType + "-*").Single();
            Assert.Contains("\"" + Path.GetFileName(file).Substring(fileType.Length + 1) + "\"", request);
            return File.ReadAllBytes(file);
        }

        [Fact]
        public void WriteJobIsFinishedOnTheServerWithTheToolsPbaFile()
        {
            // The job is added before the server starts, so the job processor finds it already
            // waiting.
            using (var environment = new StandInEnvironment())
            {
                Guid job = AddWriteJob(environment, "SN1001", "channel1=450.000\n");
                environment.StartServer();
                environment.StartHost("Cruncher", ToolArgument);

                Assert.True(environment.WaitFor(() => Recorded(environment, "PrecheckedCodeplugForJob", job, "finished"), 60), environment.Host.Output);
                // Decode splits the uploaded PBA into its parts. Part 0 is the codeplug text as
                // UTF-8, and part 1 is a serialized DeviceInfo for the job's radio.
                var pba = CombineTool.Decode(UploadedFile(environment, job, "PBA", Request(environment, job, "PrecheckedCodeplugForJob")));
                Assert.Equal("channel1=450.000\n", Encoding.UTF8.GetString(pba[0]));
                Assert.Equal("SN1001", ((DeviceInfo)CombineTool.ByteArrayToObject(pba[1])).SerialNumber);
            }
        }

        [Fact]
        public void ReadJobsFillTheCodeplugOnTheServerFromTheRadiosLastRead()
        {
            using (var environment = new StandInEnvironment())
            {
                // The radio's last read is stored on the server as a PBA built by Pba, carrying
                // codeplug version R20.01.00.
                Guid lastRead = Guid.NewGuid();
                environment.AddServerFile(lastRead, Pba("channel1=453.100\n", new DeviceInfo { SerialNumber = "SN2001", CodeplugVersion = "R20.01.00" }));
                string radio = "\"Radio\": { \"SerialNumber\": \"SN2001\", \"DeviceID\": \"SN2001\", \"ProductFamily\": 1 }, ";
                // The configuration-mode read sets IsGenerateDocument. Both jobs name the same
                // radio and the same last-read file.
                Guid configuration = environment.AddJob("jpjobs", "{ \"JobName\": \"read into a configuration\", \"Tasks\": [ { \"TaskOpType\": \"Read\" } ], " + radio +
                    "\"Codeplug\": { \"FileUuid\": \"" + lastRead + "\" }, \"IsTemplateModeJob\": false, \"IsGenerateDocument\": true }");
                // The "$type" entries choose the APX codeplug and template types for the
                // template-mode job.
                Guid template = environment.AddJob("jpjobs", "{ \"JobName\": \"read into a template\", \"Tasks\": [ { \"TaskOpType\": \"Read\" } ], " + radio +
                    "\"Codeplug\": { \"$type\": \"APXCodeplug\", \"FileUuid\": \"" + lastRead + "\" }, \"Template\": { \"$type\": \"APXTemplate\", \"Name\": \"to be read\" }, \"IsTemplateModeJob\": true }");
                environment.StartServer();
                environment.StartHost("Cruncher", ToolArgument);

                Assert.True(environment.WaitFor(() => Recorded(environment, "PopulateCodeplugForJob", configuration, "finished")
                    && Recorded(environment, "PopulateCodeplugForJob", template, "finished"), 60), environment.Host.Output);
                string request = Request(environment, configuration, "PopulateCodeplugForJob");
                // The text of the last read comes back in DBNode with its newline escaped, and the
                // version from its DeviceInfo comes back as CodeplugVersion.
                Assert.Contains("\"DBNode\": \"channel1=453.100\\n\"", request);
                Assert.Contains("\"CodeplugVersion\": \"R20.01.00\"", request);
                request = Request(environment, template, "PopulateCodeplugForJob");
                Assert.Contains("\"CodeplugVersion\": \"R20.01.00\"", request);
                // For the template job, the codeplug text is uploaded as an ARCHIVE file, and its
                // name is checked against the request.
                Assert.Equal("channel1=453.100\n", Encoding.UTF8.GetString(UploadedFile(environment, template, "ARCHIVE", request)));
            }
        }

        [Fact]
        public void JobTheToolCannotDoIsReportedFailed()
        {
            using (var environment = new StandInEnvironment())
            {
                // A null codeplug leaves DBNode out of the configuration, and the tool cannot
                // write it.
                Guid job = AddWriteJob(environment, "SN1003", null);
                environment.StartServer();
                environment.StartHost("Cruncher", ToolArgument);

                Assert.True(environment.WaitFor(() => Recorded(environment, "JobFailed", job, "failed with error"), 60), environment.Host.Output);
                // The failure is logged with the CruncherCpsCrashed reason, and no prechecked
                // codeplug is recorded.
                Assert.Contains("(CruncherCpsCrashed)", environment.ResultsLog());
                Assert.False(Recorded(environment, "PrecheckedCodeplugForJob", job, "finished"));
            }
        }

        /// <summary>
        /// Starts the server and the job processor and stops the server while the tool runs the
        /// job: its result is cached. Returns the cache file.
        /// </summary>
        private static string CacheResultWhileTheServerIsStopped(StandInEnvironment environment, Guid job)
        {
            environment.StartServer();
            environment.StartHost("Cruncher", ToolArgument);
            // The server is stopped only after the tool reports that it is working, so the result
            // is ready while the server is away.
            Assert.True(environment.Host.WaitForOutput("ProgrammingTool: working for", 60), environment.Host.Output);

            environment.StopServer();
            string cached = Path.Combine(CacheFolder, job + ".ccp");
            // The cache file can appear only after the tool ends and sending fails, which is why
            // the wait is 90.
            Assert.True(environment.WaitFor(() => File.Exists(cached), 90), environment.Host.Output);
            return cached;
        }

        [Fact]
        public void ResultFinishedWhileTheServerIsStoppedIsSentWhenItReturns()
        {
            using (var environment = new StandInEnvironment())
            {
                // PROGRAMMINGTOOL_SECONDS keeps the tool busy for 5, leaving time to stop the
                // server mid-run.
                environment.HostVariables["PROGRAMMINGTOOL_SECONDS"] = "5";
                Guid job = AddWriteJob(environment, "SN1006", "channel1=155.340\n");
                string cached = CacheResultWhileTheServerIsStopped(environment, job);
                // The serial does not appear as plain text in the cache file.
                Assert.DoesNotContain("SN1006", File.ReadAllText(cached));

                environment.StartServer();
                // Once the server is back, the cached result is sent. After that the cache file
                // must be removed.
                Assert.True(environment.WaitFor(() => Recorded(environment, "PrecheckedCodeplugForJob", job, "finished"), 180), environment.Host.Output);
                Assert.True(environment.WaitFor(() => !File.Exists(cached), 10));
            }
        }

        /// <summary>
        /// The cached result is read back from the cache folder by a new job processor, after the
        /// first one was killed.
        /// </summary>
        [Fact]
        public void CachedResultIsSentByTheNextJobProcessorAfterAKill()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.HostVariables["PROGRAMMINGTOOL_SECONDS"] = "5";
                Guid job = AddWriteJob(environment, "SN1010", "channel1=155.500\n");
                string cached = CacheResultWhileTheServerIsStopped(environment, job);

                // Disposing the host ends its process before the cached result is sent.
                // RestartHost then starts a new one, and the action given starts the server.
                environment.Host.Dispose();
                environment.RestartHost(() => environment.StartServer());
                Assert.True(environment.WaitFor(() => Recorded(environment, "PrecheckedCodeplugForJob", job, "finished"), 60), environment.Host.Output);
                Assert.True(environment.WaitFor(() => !File.Exists(cached), 10));
            }
        }

        [Fact]
        public void StoppingTheJobProcessorMidJobPutsTheJobBackToWaiting()
        {
            using (var environment = new StandInEnvironment())
            {
                // The 10 given to the tool keep the job running while the host is stopped.
                environment.HostVariables["PROGRAMMINGTOOL_SECONDS"] = "10";
                Guid job = AddWriteJob(environment, "SN1007", "channel1=156.800\n");
                environment.StartServer();
                environment.StartHost("Cruncher", ToolArgument);
                Assert.True(environment.Host.WaitForOutput("ProgrammingTool: working for", 60), environment.Host.Output);

                // Enter asks the host to stop. It must exit with code 0 and first put its running
                // job back to awaiting on the server.
                environment.Host.Enter();
                Assert.Equal(0, environment.Host.WaitForExit(60));
                Assert.True(Recorded(environment, "ResetRunningJpJobsToAwaiting", job, "back to awaiting"), environment.ResultsLog());

                // Waiting again, the job is handed out to the next job processor and done.
                environment.HostVariables.Clear();
                environment.StartHost("Cruncher", ToolArgument);
                Assert.True(environment.WaitFor(() => Recorded(environment, "PrecheckedCodeplugForJob", job, "finished"), 60), environment.Host.Output);
            }
        }

        /// <summary>
        /// Polling runs once a minute: a job done sooner came through the server's new-job event.
        /// </summary>
        [Fact]
        public void JobAddedWhileTheJobProcessorWaitsIsTakenOnTheServersEvent()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.StartServer();
                environment.StartHost("Cruncher", ToolArgument);
                Assert.True(environment.Host.WaitForOutput("Server is connected while polling job", 30), environment.Host.Output);
                // The 3000 ms pause lets the first poll pass, so the job added next finds the
                // processor waiting between polls.
                System.Threading.Thread.Sleep(3000);

                Guid job = AddWriteJob(environment, "SN1008", "channel1=460.000\n");
                // The 30 allowed is under the one-minute poll interval, so the job must come
                // through the server's event.
                Assert.True(environment.WaitFor(() => Recorded(environment, "PrecheckedCodeplugForJob", job, "finished"), 30), environment.Host.Output);
            }
        }

        /// <summary>
        /// A job cancelled on the server while the tool runs is dropped: no result is sent for it.
        /// </summary>
        [Fact]
        public void JobCancelledOnTheServerWhileTheToolRunsIsDropped()
        {
            using (var environment = new StandInEnvironment())
            {
                environment.HostVariables["PROGRAMMINGTOOL_SECONDS"] = "8";
                Guid job = AddWriteJob(environment, "SN1011", "channel1=480.000\n");
                environment.StartServer();
                environment.StartHost("Cruncher", ToolArgument);
                Assert.True(environment.Host.WaitForOutput("ProgrammingTool: working for", 60), environment.Host.Output);

                // Adding "JobStatus": "OFF" as the first property of the stored job file cancels
                // it on the server. The server logs JobCancelled within 10.
                string jobFile = Path.Combine(environment.ServerData, "jpjobs", job + ".json");
                File.WriteAllText(jobFile, File.ReadAllText(jobFile).Replace("{ \"JobName\"", "{ \"JobStatus\": \"OFF\", \"JobName\""));
                Assert.True(environment.WaitFor(() => environment.ResultsLog().Contains("JobCancelled job " + job), 10));
                // The tool still runs to its end, and 5000 ms more are given for any result to be
                // sent.
                Assert.True(environment.Host.WaitForOutput("ProgrammingTool: done", 30), environment.Host.Output);
                System.Threading.Thread.Sleep(5000);

                // The regular expression matches either operation for this job; neither may
                // appear.
                Assert.DoesNotMatch("(PrecheckedCodeplugForJob|JobFailed) job " + job, environment.ResultsLog());
                Assert.False(File.Exists(Path.Combine(CacheFolder, job + ".ccp")));
            }
        }

        /// <summary>
        /// More jobs than the job processor admits at once (twice ConcurrentJobs, 4): every slot
        /// is given back and every job is fetched and finished.
        /// </summary>
        [Fact]
        public void MoreJobsThanTheJobProcessorAdmitsAtOnceAreAllFinished()
        {
            using (var environment = new StandInEnvironment())
            {
                // Eleven jobs are added, more than the 8 the doc comment allows at once. i=3 gives
                // serial SN1103 and codeplug "channel1=43.000\n".
                var jobs = Enumerable.Range(1, 11).Select(i => AddWriteJob(environment, "SN11" + i.ToString("00"), "channel1=4" + i + ".000\n")).ToList();
                environment.StartServer();
                environment.StartHost("Cruncher", ToolArgument);

                // Each of the 11 jobs must reach finished within 90. A slot that is never given
                // back would leave jobs unfetched.
                Assert.True(environment.WaitFor(() => jobs.All(job => Recorded(environment, "PrecheckedCodeplugForJob", job, "finished")), 90),
                    environment.ResultsLog() + environment.Host.Output);
            }
        }

        /// <summary>
        /// A tool that runs past CpsWaitTime is ended and its job reported failed.
        /// </summary>
        [Fact]
        public void ToolRunningPastTheWaitTimeIsEndedAndItsJobReportedFailed()
        {
            using (var environment = new StandInEnvironment())
            {
                // CpsWaitTime is read from the program's .config only.
                string config = Path.Combine(environment.ProgramFolder, "PritatroRMExecutor.exe.config");
                var document = XDocument.Load(config);
                // The setting element named CpsWaitTime has its value child set to 3, shorter than
                // the 10 the tool is told to take.
                document.Descendants("setting").Single(s => (string)s.Attribute("name") == "CpsWaitTime").Element("value").Value = "3";
                document.Save(config);
                environment.HostVariables["PROGRAMMINGTOOL_SECONDS"] = "10";
                Guid job = AddWriteJob(environment, "SN1009", "channel1=470.000\n");
                environment.StartServer();
                environment.StartHost("Cruncher", ToolArgument);

                // Within 15 the job must be logged as failed with CruncherCpsCrashed.
                Assert.True(environment.WaitFor(() => Recorded(environment, "JobFailed", job, "failed with error"), 15), environment.Host.Output);
                Assert.Contains("(CruncherCpsCrashed)", environment.ResultsLog());
                // After 10000 ms the tool would have finished, so no "ProgrammingTool: done" line
                // shows that it was ended first.
                System.Threading.Thread.Sleep(10000);
                Assert.DoesNotContain("ProgrammingTool: done", environment.Host.Output);
            }
        }

        private static byte[] Pba(string codeplug, DeviceInfo radio)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(codeplug);
            // CombineTool.Encode is given a file path, the byte length and the DeviceInfo, so the
            // codeplug is first written to a temporary file.
            string temp = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(temp, bytes);
                return CombineTool.Encode(temp, bytes.Length, radio);
            }
            finally
            {
                // The temporary file is deleted in finally, whether or not Encode throws.
                File.Delete(temp);
            }
        }
    }
}
