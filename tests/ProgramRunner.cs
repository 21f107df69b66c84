using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace PritatroRMExecutor.Tests
{
    /// <summary>
    /// Runs a program of the solution as its users start it, with Mono, and collects its output.
    /// </summary>
    internal sealed class ProgramRunner : IDisposable
    {
        private readonly Process _process;
        private readonly StringWriter _output = new StringWriter();
        private bool _disposed;

        /// <param name="folder">The folder of the exe, also its working folder.</param>
        /// <param name="variables">Environment variables to set for the program, if any.</param>
        public ProgramRunner(string folder, string exe, string arguments, IDictionary<string, string> variables = null)
        {
            var info = new ProcessStartInfo("mono", exe + " " + arguments)
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (var variable in variables ?? new Dictionary<string, string>())
            {
                info.EnvironmentVariables[variable.Key] = variable.Value;
            }
            _process = Process.Start(info);
            _process.OutputDataReceived += (s, e) => Append(e.Data);
            _process.ErrorDataReceived += (s, e) => Append(e.Data);
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        public bool HasExited => _disposed || _process.HasExited;

        public string Output
        {
            get { lock (_output) { return _output.ToString(); } }
        }

        /// <summary>
        /// The build output folder of a project of the solution, in the configuration of the tests.
        /// </summary>
        public static string OutputFolder(string project)
        {
            var testFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string configuration = testFolder.Parent.Name;
            var root = testFolder.Parent.Parent.Parent.Parent.FullName;
            return Path.Combine(root, project, "bin", configuration, testFolder.Name);
        }

        public bool WaitForOutput(string text, int timeoutSeconds)
        {
            var end = DateTime.UtcNow.AddSeconds(timeoutSeconds);
            while (DateTime.UtcNow < end)
            {
                if (Output.Contains(text))
                {
                    return true;
                }
                Thread.Sleep(200);
            }
            return false;
        }

        public int WaitForExit(int timeoutSeconds)
        {
            if (!_process.WaitForExit(timeoutSeconds * 1000))
            {
                _process.Kill();
                throw new TimeoutException("The program did not end: " + Output);
            }
            _process.WaitForExit();
            return _process.ExitCode;
        }

        public void Enter()
        {
            _process.StandardInput.WriteLine();
        }

        /// <summary>
        /// Writes a line to the program's input and returns the first output line after it that
        /// contains answer; throws when none comes in time.
        /// </summary>
        public string Ask(string line, string answer, int timeoutSeconds)
        {
            int before = Output.Length;
            _process.StandardInput.WriteLine(line);
            _process.StandardInput.Flush();
            var end = DateTime.UtcNow.AddSeconds(timeoutSeconds);
            do
            {
                foreach (var outputLine in Output.Substring(before).Split('\n'))
                {
                    if (outputLine.Contains(answer))
                    {
                        return outputLine.TrimEnd('\r');
                    }
                }
                Thread.Sleep(100);
            }
            while (DateTime.UtcNow < end);
            throw new TimeoutException("No answer '" + answer + "' to '" + line + "': " + Output.Substring(before));
        }

        /// <summary>
        /// Kills the program if it still runs; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(10000);
            }
            _process.Dispose();
        }

        private void Append(string line)
        {
            if (line != null)
            {
                lock (_output) { _output.WriteLine(line); }
            }
        }
    }
}
