using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// The program as its users run it, with the stand-ins: the management-server stand-in on its
    /// default port with a fresh data folder, and a copy of the program's output folder (its own
    /// radio folder). The host's folder under CommonApplicationData is cleared first, so every
    /// environment starts with the packaged settings.
    /// </summary>
    internal sealed class StandInEnvironment : IDisposable
    {
        private readonly List<ProgramRunner> _programs = new List<ProgramRunner>();
        private string _hostArguments;

        public StandInEnvironment()
        {
            Root = Path.Combine(Path.GetTempPath(), "pritatro-test-" + Guid.NewGuid().ToString("N"));
            ServerData = Path.Combine(Root, "serverdata");
            ProgramFolder = Path.Combine(Root, "program");
            Directory.CreateDirectory(ServerData);
            CopyFolder(ProgramRunner.OutputFolder("program"), ProgramFolder);
            RadioFolder = Path.Combine(ProgramFolder, "radios");
            Directory.CreateDirectory(RadioFolder);
        }

        public string Root { get; }
        public string ServerData { get; }
        public string ProgramFolder { get; }
        public string RadioFolder { get; }

        /// <summary>
        /// Environment variables for the hosts started from now on (and the programs they start).
        /// </summary>
        public Dictionary<string, string> HostVariables { get; } = new Dictionary<string, string>();

        public ProgramRunner Server { get; private set; }
        public ProgramRunner Host { get; private set; }

        public static string HostFolder(string executor)
        {
            string common = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Pritatro", "CommonCPS");
            return Path.Combine(common, executor == "Cruncher" ? "RM Job Processor" : "APX RM Device Programmer");
        }

        public ProgramRunner StartServer()
        {
            Server = Start(new ProgramRunner(ProgramRunner.OutputFolder("stubs/StandIns/ManagementServer"), "ManagementServer.exe", "--data \"" + ServerData + "\""));
            if (!Server.WaitForOutput("Management server stand-in on", 60))
            {
                throw new InvalidOperationException("The server stand-in did not start: " + Server.Output);
            }
            return Server;
        }

        public void StopServer()
        {
            Server.Dispose();
            _programs.Remove(Server);
        }

        /// <summary>
        /// Starts a host in console mode and waits until it is connected to the server.
        /// </summary>
        public ProgramRunner StartHost(string executor, string arguments = "")
        {
            if (Directory.Exists(HostFolder(executor)))
            {
                Directory.Delete(HostFolder(executor), true);
            }
            if (UserSettings.Count > 0)
            {
                WriteUserConfig(HostFolder(executor));
            }
            _hostArguments = "/console /Executor=" + executor + " " + arguments;
            Host = Start(new ProgramRunner(ProgramFolder, "PritatroRMExecutor.exe", _hostArguments, HostVariables));
            if (!Host.WaitForOutput("Connect to Job Server is successful!", 90))
            {
                throw new InvalidOperationException("The host did not connect: " + Host.Output);
            }
            return Host;
        }

        /// <summary>
        /// Stops the host with Enter (unless it has ended already), runs whileStopped, and starts
        /// the host again with the same arguments, keeping its folder (settings, storage, caches);
        /// waits until it is connected.
        /// </summary>
        public ProgramRunner RestartHost(Action whileStopped = null)
        {
            if (!Host.HasExited)
            {
                Host.Enter();
                Host.WaitForExit(120);
            }
            whileStopped?.Invoke();
            Host = Start(new ProgramRunner(ProgramFolder, "PritatroRMExecutor.exe", _hostArguments, HostVariables));
            if (!Host.WaitForOutput("Connect to Job Server is successful!", 90))
            {
                throw new InvalidOperationException("The host did not connect: " + Host.Output);
            }
            return Host;
        }

        /// <summary>
        /// Settings that StartHost writes into the host's fresh user.config (setting name → value),
        /// as a user sets them before starting the program.
        /// </summary>
        public Dictionary<string, string> UserSettings { get; } = new Dictionary<string, string>();

        public string GatewayData => Path.Combine(Root, "gateways");

        /// <summary>
        /// Starts the firmware-download gateways (GDG, PM, PN) on their default ports, keeping their
        /// data in GatewayData; their radios are those of RadioFolder.
        /// </summary>
        public ProgramRunner StartGateways()
        {
            var gateways = Start(new ProgramRunner(ProgramRunner.OutputFolder("stubs/StandIns/Gateways"), "Gateways.exe",
                "\"" + GatewayData + "\" \"" + RadioFolder + "\""));
            if (!gateways.WaitForOutput("Gateways started", 60))
            {
                throw new InvalidOperationException("The gateways did not start: " + gateways.Output);
            }
            return gateways;
        }

        public ProgramRunner StartGuiClient(string host)
        {
            return Start(new ProgramRunner(ProgramRunner.OutputFolder("stubs/StandIns/GuiClient"), "GuiClient.exe", host));
        }

        public void AddRadio(string name, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(RadioFolder, name + ".radio"), lines);
        }

        public string RadioFile(string name)
        {
            return File.ReadAllText(Path.Combine(RadioFolder, name + ".radio"));
        }

        public void AddServerFile(Guid uuid, byte[] content)
        {
            Directory.CreateDirectory(Path.Combine(ServerData, "files"));
            File.WriteAllBytes(Path.Combine(ServerData, "files", uuid.ToString()), content);
        }

        /// <summary>
        /// Puts a job file (JSON) into dpjobs/ or jpjobs/ of the server's data folder.
        /// </summary>
        public Guid AddJob(string kind, string json, Guid? uuid = null)
        {
            Guid id = uuid ?? Guid.NewGuid();
            Directory.CreateDirectory(Path.Combine(ServerData, kind));
            string temp = Path.Combine(ServerData, id + ".tmp");
            File.WriteAllText(temp, json);
            File.Move(temp, Path.Combine(ServerData, kind, id + ".json"));
            return id;
        }

        public string ResultsLog()
        {
            string log = Path.Combine(ServerData, "results", "log.txt");
            return File.Exists(log) ? File.ReadAllText(log) : string.Empty;
        }

        public bool WaitFor(Func<bool> condition, int timeoutSeconds)
        {
            var end = DateTime.UtcNow.AddSeconds(timeoutSeconds);
            while (DateTime.UtcNow < end)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(500);
            }
            return condition();
        }

        public void Dispose()
        {
            foreach (var program in _programs)
            {
                program.Dispose();
            }
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }

        private ProgramRunner Start(ProgramRunner program)
        {
            _programs.Add(program);
            return program;
        }

        private void WriteUserConfig(string folder)
        {
            var settings = new XElement("Pritatro.Common.ExecutorService.Properties.Settings");
            foreach (var setting in UserSettings)
            {
                settings.Add(new XElement("setting", new XAttribute("name", setting.Key), new XAttribute("serializeAs", "String"),
                    new XElement("value", setting.Value)));
            }
            Directory.CreateDirectory(folder);
            new XDocument(new XElement("configuration", new XElement("userSettings", settings))).Save(Path.Combine(folder, "user.config"));
        }

        private static void CopyFolder(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
        }
    }
}
