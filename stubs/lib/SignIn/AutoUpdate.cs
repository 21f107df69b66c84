// Stand-in for the outside auto-update pieces called by RMServerUtility.cs (AutoUpdate,
// Pritatro.CommonCPS.Server.RMDiscoveryServiceInterface, Pritatro.Common.NamedPipes). The discovery
// server and the Windows updater service are outside programs and are not here: there is never an
// update available, and nothing is downloaded or handed over.
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Pritatro.CommonCPS.Server.RMDiscoveryServiceInterface;
using Pritatro.Common.NamedPipes;

namespace AutoUpdate
{
    public static class AutoUpdateHelper
    {
        /// <summary>A folder of its own: the caller deletes everything in it.</summary>
        public static string AutoUpdateDir
        {
            get { return Path.Combine(Path.GetTempPath(), "PritatroAutoUpdate"); }
        }

        /// <summary>No discovery server here: null.</summary>
        public static IRMServiceManagement GetChannel(string productId, string authMethod, string serverIP, int port, string path, string pac)
        {
            return null;
        }

        /// <summary>No update available: the result is null.</summary>
        public static Task<AutoUpgradeFile> GetFile(string appType, string pac, IRMServiceManagement channel, CancellationTokenSource cancellation, IProgress<DownloadStatus> progress)
        {
            return Task.FromResult<AutoUpgradeFile>(null);
        }
    }

    public class AutoUpgradeFile
    {
        public string FilePath { get; set; }
        public string CommandLineArguments { get; set; }
        public string Hash { get; set; }
        public string ExecutableFileName { get; set; }
    }

    public class DownloadStatus
    {
        private readonly int _percentage;

        public DownloadStatus(int percentage)
        {
            _percentage = percentage;
        }

        public int GetPercentage()
        {
            return _percentage;
        }
    }
}

namespace Pritatro.CommonCPS.Server.RMDiscoveryServiceInterface
{
    /// <summary>The discovery server's contract; the caller uses none of its operations.</summary>
    public interface IRMServiceManagement
    {
    }
}

namespace Pritatro.Common.NamedPipes
{
    /// <summary>Client of the updater service's pipe. There is no updater service here, so sending fails.</summary>
    public class NamedPipeClient : IDisposable
    {
        private readonly string _pipeName;

        public NamedPipeClient(string pipeName)
        {
            _pipeName = pipeName;
        }

        public void SendMessage(byte[] message)
        {
            throw new InvalidOperationException("No updater service listens on pipe " + _pipeName + ".");
        }

        public void DropConnection()
        {
        }

        public void Dispose()
        {
        }
    }

    public class PipeMessage
    {
        public PipeMessage(string filePath, string arguments, string hash, string executableFileName)
        {
            FilePath = filePath;
            Arguments = arguments;
            Hash = hash;
            ExecutableFileName = executableFileName;
        }

        public string FilePath { get; }
        public string Arguments { get; }
        public string Hash { get; }
        public string ExecutableFileName { get; }
    }

    public static class Serializers
    {
        /// <summary>The message as UTF-8 JSON.</summary>
        public static byte[] SerializeMessage(PipeMessage message)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message));
        }
    }
}
