using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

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
            Host = Start(new ProgramRunner(ProgramFolder, "PritatroRMExecutor.exe", "/console /Executor=" + executor + " " + arguments));
            if (!Host.WaitForOutput("Connect to Job Server is successful!", 90))
            {
                throw new InvalidOperationException("The host did not connect: " + Host.Output);
            }
            return Host;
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
