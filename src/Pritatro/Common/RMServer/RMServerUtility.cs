/*
 * Gives RM server job adaptors a shared base for their server work. It opens and closes channels
 * through the shared channel manager, uploads and downloads server files in blocks of 307200 bytes
 * with SHA-256 checks, retries and an optional disk cache, and reports failed jobs. When opening a
 * channel fails with a SAML upgrade-required error, an auto-update runs under a static lock. It
 * prunes the auto-update folder, checks the local updater Windows service and asks the server
 * whether auto-update is offered. It then downloads the installer while pushing progress to GUI
 * clients, and passes the file to the updater over a named pipe. JpTestDataPackage pairs a job's
 * input and output data and reads job fields from whichever side is present.
 */
using Autofac;
using AutoUpdate;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CruncherModel;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.NamedPipes;
using Pritatro.Common.UIController;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Security.SamlCommonUtility;
using Pritatro.Security.SamlTokenComponent;
using static Pritatro.Common.GuiWcfContract.GuiStatusInfo;
using Pritatro.CommonCPS.ResourceRepository;
using Pritatro.CommonCPS.Server.RMDiscoveryServiceInterface;
using System.ServiceProcess;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;
using System.Threading;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// Holds one job's input and output data as a data contract that keeps object references when
    /// serialized. Either side may be null, and each derived property reads Input first and falls
    /// back to Output.
    /// </summary>
    [DataContract(IsReference = true), Serializable]
    public class JpTestDataPackage
    {
        [DataMember] public JPJobData Input;
        [DataMember] public JPJobData Output;
        /// <summary>
        ///  JP Rebooting job doesn't contain the two object. Need to handle it. It has empty object, while the uuid is null!!!!!
        /// </summary>
        public JobType JobType
        {
            // Prefers Input, then Output. When both are null it returns UNKNOWN rather than
            // throwing.
            get
            {
                if (Input == null)
                {
                    if (Output == null)
                    {
                        return JobType.UNKNOWN;
                    }

                    return Output.JobType;
                }

                return Input.JobType;
            }
        }

        public Guid JobUuid
        {
            // When both sides are null a fresh Guid is returned, so two reads of this property on
            // such a package give different values.
            get
            {
                if (Input == null)
                {
                    if (Output == null)
                    {
                        return Guid.NewGuid();
                    }
                    else
                    {
                        return Output.JobUuid;
                    }
                }
                else
                {
                    return Input.JobUuid;
                }
            }
        }

        public string SerialNumber
        {
            // Reads the serial number through JPData.Radio of the first non-null side, so that
            // side's JPData and Radio must be set. When both sides are absent it returns an empty
            // string.
            get
            {
                if (Input == null)
                {
                    if(Output == null)
                    {
                        return string.Empty;
                    }
                    return Output.JPData.Radio.SerialNumber;
                }
                return Input.JPData.Radio.SerialNumber;
            }
        }

        /// <summary>
        /// If the job is loader or editor, need to show the data transfer detail in the UI. But the in/output may be empty such as rebooting job.
        /// Need to handle it.
        /// </summary>
        public bool IsDataIntact
        {
            get
            {
                return Input != null && Output != null;
            }
        }
    }

    internal abstract class RMServerUtility : IDisposable
    {
        #region store variable

        /// <summary>
        /// Static, so it is shared by all instances. Only one auto-update runs in the process at a
        /// time, even when several adaptors hit the upgrade error together.
        /// </summary>
        private static readonly object autoUpdateLock = new object();
        /// <summary>
        /// Static, so it is shared across instances. It serializes the final move of a temp file
        /// onto its cache name.
        /// </summary>
        private static readonly object cacheLock = new object();
        /// <summary>
        /// Holds the GUI status row for the current auto-update. The list below wraps this row for
        /// NotifyAllClients. The list stays null when no GUI client was connected at the start of
        /// the download path.
        /// </summary>
        private GuiStatusInfo _autoUpdateInfo;
        private List<GuiStatusInfo> _autoUpdateChangedGuiItemList;
        private NamedPipeClient _pipeClient;
        /// <summary>
        /// The downloaded file and the server IP and port it came from. HandleAutoUpdate skips
        /// downloading when the same IP and port come back and this file still exists on disk.
        /// </summary>
        private AutoUpgradeFile _fileAttrib;
        private string _workingServerIp = string.Empty;
        private string _workingServerPort = string.Empty;
        private readonly ChannelManagement _channelManagement;
        private readonly GUIClientManager _guiClientManager;
        protected readonly PackagesDepository _packagesDepository;
        protected readonly AppConfiguration _appConfiguration;
        /// <summary>
        /// Exact service name matched against the installed Windows services, both before and after
        /// the download.
        /// </summary>
        private const string UpdaterServiceName = "RMUpdaterService";

        protected readonly ICommonLog _logger;
        #endregion

        public RMServerUtility(ChannelManagement channelManagement, GUIClientManager guiClientManager, PackagesDepository packagesDepository, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _channelManagement = channelManagement;
            _guiClientManager = guiClientManager;
            _packagesDepository = packagesDepository;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        /// <summary>
        /// Returns the manager's channel. After a successful open, if the global connected flag is
        /// still false, the server connection monitor event is signalled. On a SamlUpgradeRequired
        /// error the auto-update runs under the static lock, and any error from it is only logged.
        /// The original exception is then always rethrown, so the caller still sees the failed
        /// open.
        /// </summary>
        internal RMClient OpenChannel(ChannelType channelType = ChannelType.Duplex, string serverIP = "", string serverPort = "", string oneTimePassword = "", int timeoutSeconds = 0, bool serviceMode = true, string testConnetionAuthMethod = "")
        {
            try
            {
                var result = _channelManagement.OpenChannel(channelType, serverIP, serverPort, oneTimePassword, timeoutSeconds, serviceMode, testConnetionAuthMethod);
                if (Globals.bRMServerConnected == false)
                {
                    Globals.ServerConnectionMonitorEvent.Set();
                }

                return result;
            }
            catch (CommonException ex)
            {
                if (ex.ErrorCode == CommonErrorCode.SamlUpgradeRequired)
                {
                    try
                    {
                        lock (autoUpdateLock)
                        {
                            HandleAutoUpdate(serviceMode, serverIP, serverPort, testConnetionAuthMethod);
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Loging(e);
                    }
                }
                throw;
            }
        }

        internal void CloseChannel(RMClient server)
        {
            _channelManagement.CloseChannel(server);
        }

        /// <summary>
        /// Runs synchronously on the caller's thread, inside autoUpdateLock. Every failure in it is
        /// logged and swallowed, so the caller's rethrow of the original error is never replaced.
        /// </summary>
        private void HandleAutoUpdate(bool serviceMode, string serverIP, string serverPort, string authMethod)
        {
            // Progress<T> posts each report to the synchronization context captured here, or to
            // the thread pool, so reports may run on another thread. Each report writes the
            // percentage into the last status row and broadcasts the whole list.
            Progress<DownloadStatus> progress = new Progress<DownloadStatus>(value =>
            {
                if (_autoUpdateChangedGuiItemList != null && _autoUpdateChangedGuiItemList.Count > 0)
                {
                    _autoUpdateChangedGuiItemList[_autoUpdateChangedGuiItemList.Count - 1].Progress = value.GetPercentage();
                }
                _guiClientManager.NotifyAllClients(_autoUpdateChangedGuiItemList);
            });
            try
            {
                DirectoryInfo directory = new DirectoryInfo(AutoUpdateHelper.AutoUpdateDir);
                // Files and folders created before now plus this offset are deleted. With an
                // offset of -24, anything created more than a day ago is removed.
                double hours = _appConfiguration.OffsetHoursToDelete;
                _logger.Loging($"Delete duration is {hours}");
                if (directory.Exists)
                {
                    foreach (FileInfo item in directory.GetFiles())
                    {
                        // Each delete has its own try, so one locked file does not stop the rest
                        // of the cleanup.
                        try
                        {
                            if (item.CreationTime < DateTime.Now.AddHours(hours))
                            {
                                item.Delete();
                            }
                        }
                        catch (Exception exc)
                        {
                            _logger.Loging(exc);
                        }
                    }

                    foreach (DirectoryInfo item in directory.GetDirectories())
                    {
                        try
                        {
                            if (item.CreationTime < DateTime.Now.AddHours(hours))
                            {
                                // Passing true removes the folder together with its contents.
                                item.Delete(true);
                            }
                        }
                        catch (Exception exc)
                        {
                            _logger.Loging(exc);
                        }
                    }
                }
                // Set before the service checks, so the flag is raised even when the updater turns
                // out to be missing or stopped.
                Globals.autoUpdatedStarted = true;
                // Looks up the updater service by exact name among all installed services. A null
                // result means it is not installed.
                var serviceApp = (from s in ServiceController.GetServices()
                                  where s.ServiceName == UpdaterServiceName
                                  select s).FirstOrDefault();
                if (serviceApp == null)
                {
                    _logger.Loging("RMUpdaterService service is not installed. The auto-update feature is not available in DP/JP client.", CommonLog.LogLevel.LOG_LEVEL_WARNING);
                    return;
                }
                // Both Stopped and StopPending count as unavailable. Any other state, such as
                // StartPending, carries on.
                if (serviceApp.Status.Equals(ServiceControllerStatus.Stopped) || serviceApp.Status.Equals(ServiceControllerStatus.StopPending))
                {
                    _logger.Loging("RMUpdaterService service is installed but not started. Please start the service to enable the auto-update feature.", CommonLog.LogLevel.LOG_LEVEL_WARNING);
                    return;
                }

                string productId = string.Empty;
                string appType = string.Empty;
                // The host type picks the product id and app type sent to the server. Any other
                // host type leaves both empty.
                if (_appConfiguration.ServerHostType == ServerHostType.JP)
                {
                    appType = "JP";
                    productId = "{63F60FC3-5285-4062-9230-78CF8AF47B84}";
                }
                else if (_appConfiguration.ServerHostType == ServerHostType.DP)
                {
                    appType = "DP";
                    productId = "{FBE8DAE5-28F6-4854-A6C6-C1388FECFF6A}";
                }

                string paccenter = _appConfiguration.PACsType.ToString();
                // In service mode an empty auth method falls back to the configured one. Outside
                // service mode the caller's value is kept even when it is empty. An empty IP or
                // port likewise falls back to configuration.
                authMethod = serviceMode ? string.IsNullOrEmpty(authMethod) ? _appConfiguration.SelectedAuthMethod : authMethod : authMethod;
                serverIP = string.IsNullOrEmpty(serverIP) ? _appConfiguration.RmServerIp : serverIP;
                serverPort = string.IsNullOrEmpty(serverPort) ? _appConfiguration.RmServerPort : serverPort;

                // Convert.ToInt32 throws on a port that is not numeric. That lands in the general
                // catch below and ends this update attempt.
                UpgradePathInfo info = SamlTokenHelper.GetUpgradePathInfo(productId, authMethod, serverIP, Convert.ToInt32(serverPort, NumberFormatInfo.InvariantInfo), paccenter);
                // Only the exact string "1" enables the update. A null info object or a null
                // AutoUpdate field both count as not supported.
                if (info?.AutoUpdate == null || !info.AutoUpdate.Equals("1"))
                {
                    _logger.Loging("Auto-update feature is not supported in RM Server. Unable to install new version.", CommonLog.LogLevel.LOG_LEVEL_WARNING);
                }
                else
                {
                    // A status row is built only when a GUI client is connected. Otherwise the
                    // list stays null and each progress report broadcasts null.
                    if (_guiClientManager.HaveAnyClient)
                    {
                        _autoUpdateChangedGuiItemList = new List<GuiStatusInfo>();
                        Guid clientId = Guid.NewGuid();
                        _autoUpdateInfo = new GuiStatusInfo(clientId, GuiState.Scheduled, GuiStatusInfo.TaskType.AUTOUPDATE, string.Empty, string.Empty, 0, DateTime.Now, DateTime.Now, DateTime.Now, 0, string.Empty, string.Empty, paccenter: string.Empty, progress: 0, isAutoTriggered: true);
                        _autoUpdateChangedGuiItemList.Add(_autoUpdateInfo);
                    }


                    //in case client already download file to this location.
                    if (serverIP.Equals(_workingServerIp, StringComparison.OrdinalIgnoreCase) && (serverPort.Equals(_workingServerPort, StringComparison.OrdinalIgnoreCase)) && File.Exists(_fileAttrib?.FilePath))
                    {
                        _logger.Loging($"Client is connecting to same incompatible server, don't download again.", CommonLog.LogLevel.LOG_LEVEL_INFO);
                    }
                    else
                    {
                        _logger.Loging("It is the first time for this client to connect to this incompatible server, autoupgrade will be started.", CommonLog.LogLevel.LOG_LEVEL_INFO);
                        // The discovery channel uses the same product, auth, server and PAC
                        // values. The download uses a token that is never cancelled. It blocks on
                        // the task with GetAwaiter().GetResult(), which rethrows the task's own
                        // exception rather than an AggregateException.
                        IRMServiceManagement channel = AutoUpdateHelper.GetChannel(productId, authMethod, serverIP, Convert.ToInt32(serverPort, NumberFormatInfo.InvariantInfo), "RMDiscoveryServer", paccenter);
                        _fileAttrib = AutoUpdateHelper.GetFile(appType, paccenter, channel, new CancellationTokenSource(), progress).GetAwaiter().GetResult();
                    }
                    // The server address is stored only after the file is confirmed on disk. So if
                    // a download left no file, the next upgrade error tries the download again.
                    if (File.Exists(_fileAttrib?.FilePath))
                    {
                        _logger.Loging("File downloaded successfully.", CommonLog.LogLevel.LOG_LEVEL_INFO);
                        _workingServerIp = serverIP;
                        _workingServerPort = serverPort;
                        // Services are queried again because the updater may have stopped during
                        // the download. Only a Running service is sent the file.
                        serviceApp = (from s in ServiceController.GetServices()
                                      where s.ServiceName == UpdaterServiceName
                                      select s).FirstOrDefault();
                        if (serviceApp != null)
                        {
                            if (serviceApp.Status.Equals(ServiceControllerStatus.Running))
                            {
                                _logger.Loging("Prepare to send the download file to updater service.", CommonLog.LogLevel.LOG_LEVEL_INFO);
                                SendMessageToUpgrade(_fileAttrib.FilePath, _fileAttrib.CommandLineArguments, _fileAttrib.Hash, _fileAttrib.ExecutableFileName);
                                _logger.Loging("Sent the download file to updater service.", CommonLog.LogLevel.LOG_LEVEL_INFO);
                            }
                        }
                        else
                        {
                            _logger.Loging("RM Updater Server was shut down after the downloading was started.", CommonLog.LogLevel.LOG_LEVEL_INFO);
                        }
                    }
                }
            }
            catch (CommonException ex)
            {
                _logger.Loging(ex);

            }
            catch (Exception ex)
            {
                _logger.Loging(ex);
            }
            // Reached after the server query path, including after a logged failure. The early
            // returns above happen before the list is created, while it is still null.
            _autoUpdateChangedGuiItemList = null;

        }
        /// <summary>
        /// Opens a duplex channel with all default arguments. Any failure, including a rethrown
        /// upgrade error, is wrapped in an adaptor-layer exception tagged WCF and OpenChannel that
        /// carries the cause's formatted message.
        /// </summary>
        protected RMClient DoOpenChannel()
        {
            try
            {
                return OpenChannel();
            }
            catch (Exception e)
            {
                var innerException = DPExecutorUtility.FormatExpMsg(e, true);
                throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.WCF, "OpenChannel", innerException));
            }
        }

        /// <summary>
        /// Returns the digest as 64 uppercase hex characters. AddRMFile and GetRMFileContent both
        /// compare against this form.
        /// </summary>
        private static string GetSha256HashCode(byte[] data)
        {
            using (SHA256 sha256Hash = new SHA256CryptoServiceProvider())
            {
                // Hash the input.
                byte[] outBytes = sha256Hash.ComputeHash(data);

                return GetHexStringForByteArray(outBytes);
            }
        }

        /// <summary>
        /// Same result as the byte-array overload. ComputeHash reads the stream from its current
        /// position to its end.
        /// </summary>
        protected static string GetSha256HashCode(Stream data)
        {
            using (SHA256 sha256Hash = new SHA256CryptoServiceProvider())
            {
                // Hash the input.
                byte[] outBytes = sha256Hash.ComputeHash(data);

                return GetHexStringForByteArray(outBytes);
            }
        }

        /// <summary>
        /// Each byte becomes two lowercase hex digits, then the whole string is upper-cased. For
        /// the bytes 0x0A and 0xFF the result is "0AFF".
        /// </summary>
        private static string GetHexStringForByteArray(byte[] outBytes)
        {
            string ret = "";
            for (int i = 0; i < outBytes.Length; i++)
            {
                ret += outBytes[i].ToString("x2", CultureInfo.InvariantCulture);
            }
            return ret.ToUpper(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uploads the bytes in blocks of at most 307200 under one new file id. Each call carries
        /// the block's offset, the full length and the whole-file SHA-256. A 700000-byte array goes
        /// as blocks at offsets 0, 307200 and 614400, of 307200, 307200 and 85600 bytes. An empty
        /// array sends nothing and leaves rmFile null. The new id is returned in every case, even
        /// when the server returned null.
        /// </summary>
        protected Guid AddRMFile(RMClient server, Guid JobUuid, FileType fileType, byte[] fileData)
        {
            string sha256Hash = GetSha256HashCode(fileData);
            Guid fileUuid = Guid.NewGuid();

            RMFile rmFile = null;
            for (int offset = 0; offset < fileData.Length; )
            {
                int length = Math.Min(307200, fileData.Length - offset);
                byte[] block = new byte[length];
                Array.Copy(fileData, offset, block, 0, block.Length);
                rmFile = server.Methods.AddFileEnhancement(JobUuid, fileType, fileUuid, offset, block, block.Length, fileData.Length, sha256Hash);
                offset += length;
            }

            _logger.Loging("server.Methods.AddFileEnhancement(fileType, fileUuid, offset, blockData, leftLength, fileData.Length, md5hash)");

            if (rmFile == null)
            {
                _logger.Loging("Server Add File Failed!!!");
            }

            return fileUuid;
        }

        /// <summary>
        /// Fetches a file's metadata in up to three attempts. A CommunicationException closes and
        /// reopens the channel before a 5-second wait, and the new channel goes back to the caller
        /// through ref. Any other non-fault exception, such as a timeout, only waits and retries.
        /// The third failure of either kind throws an adaptor-layer exception.
        /// </summary>
        protected RMFile GetRMFile(ref RMClient server, string fileUuid)
        {
            RMFile rmFile = null;
            int retryLimit = 3;

            while (retryLimit > 0)
            {

                try
                {
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "server.Methods.GetFile {0} start", fileUuid));
                    // new Guid throws FormatException on a malformed id. That falls into the
                    // general catch below and is retried like a timeout, three times with 5-second
                    // pauses, before the adaptor-layer exception.
                    rmFile = server.Methods.GetFile(new Guid(fileUuid));
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "server.Methods.GetFile {0} end", fileUuid));
                    break;

                }
                catch (FaultException)
                {
                    // FaultException derives from CommunicationException, so this catch must stay
                    // first. A fault reply from the server is rethrown at once and never retried.
                    throw;
                }
                catch (CommunicationException ex)
                {
                    // If communication exception happen, need re-open the channel.
                    _logger.Loging(ex.Message);
                    _logger.Loging("Channel Exception: server.Methods.GetFile(fileUuid); Will retry later!");
                    CloseChannel(server);
                    // The reopened channel is assigned through ref, so later retries and the
                    // caller both use it instead of the closed one.
                    server = OpenChannel();
                    retryLimit--;
					if (retryLimit <= 0)
                    {
                        _logger.Loging("CommunicationException still happend after tried 3 times to call 'server.Methods.GetFile(fileUuid)', job shall be failed! ");
                        throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.WCF, "server.Methods.GetFile", "Failed to connect to server"));
                    }
                    Thread.Sleep(5000);
                    continue;
                }
                catch (Exception ex)
                {
                    // If time out, Will cause a exception. Just sleep some time to retry.
                    _logger.Loging(ex.Message);
                    _logger.Loging("Non-Fault/Communication Exception : server.Methods.GetFile(fileUuid); Will retry later!");
                    retryLimit--;
                    if (retryLimit <= 0)
                    {
                        _logger.Loging("non-specfic exception still happend after tried 3 times to call 'server.Methods.GetFile(fileUuid)', job shall be failed! ");
                        throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.WCF, "server.Methods.GetFile", "Failed to connect to server"));
                    }
                    Thread.Sleep(5000);
                    continue;
                }
            }
            return rmFile;
        }

        /// <summary>
        /// Downloads a file's bytes after fetching its metadata through GetRMFile, which may
        /// replace the channel. With needCache, a disk copy named from the file id and the server's
        /// cache code is reused, so a changed cache code misses. Otherwise blocks are fetched into
        /// a buffer of the reported length, each block with GetRMFile's three-try pattern. The
        /// buffer is then checked against the server's hash. Every error is logged and rethrown.
        /// </summary>
        protected byte[] GetRMFileContent(ref RMClient server, string fileUuid, bool needCache = false)
        {
            try
            {
                int offset = 0;
                RMFile rmFile = GetRMFile(ref server, fileUuid);
                byte[] fileData;
                //Check cache to see if we've already downloaded this file.
                string tempFileName = Path.Combine(Configuration.Storage, "_tmp_" + Guid.NewGuid().ToString());
                string cacheFileName = Path.Combine(Configuration.Storage, "cc_" + fileUuid + "_" + rmFile.CacheCode);
                if (needCache && File.Exists(cacheFileName))
                {
                    fileData = File.ReadAllBytes(cacheFileName);
                    Console.WriteLine("Configuration cache hit!");
                }
                else
                {
                    if (rmFile.Length != null)
                    {
                        // The (int) cast caps the buffer at int range. A 400000-byte file takes a
                        // 307200-byte block at offset 0, then a 92800-byte block at offset 307200.
                        fileData = new byte[(int)rmFile.Length];
                        while (offset < rmFile.Length)
                        {
                            int retryLimit = 3;
                            byte[] block = null;
                            while (retryLimit > 0)
                            {
                                try
                                {
                                    int blockSize = 307200;
                                    if (blockSize > rmFile.Length - offset)
                                    {
                                        blockSize = (int)(rmFile.Length - offset);
                                    }
                                    block = server.Methods.GetFileContentEnhancement(rmFile, offset, blockSize);
                                    break;
                                }
                                catch (FaultException)
                                {
                                    // Must stay before the CommunicationException catch, for the
                                    // same reason as in GetRMFile. Server faults fail the download
                                    // at once.
                                    throw;
                                }
                                catch (CommunicationException ex)
                                {
                                    // If communication exception happen, need re-open the channel.
                                    _logger.Loging(ex.Message);
                                    _logger.Loging("CommunicationException : server.Methods.GetFileContentEnhancement(rmFile, offset, Constants.RMFILE_BLOCK_SIZE); Will retry later!");
                                    CloseChannel(server);
                                    // The new channel replaces the caller's through ref, and later
                                    // blocks continue on it from the same offset.
                                    server = OpenChannel();
                                    retryLimit--;
                                    if (retryLimit <= 0)
                                    {
                                        _logger.Loging("CommunicationException still happend after tried 3 times to call 'server.Methods.GetFileContentEnhancement(rmFile, offset, Constants.RMFILE_BLOCK_SIZE)', job shall be failed! ");
                                        throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.WCF, "server.Methods.GetFileContentEnhancement", "Failed to connect to server"));
                                    }
                                    Thread.Sleep(5000);
                                }
                                catch (Exception ex)
                                {
                                    // If time out, Will cause a exception. Just sleep some time to retry.
                                    _logger.Loging(ex.Message);
                                    _logger.Loging("Time out : server.Methods.GetFileContentEnhancement(rmFile, offset, Constants.RMFILE_BLOCK_SIZE); Will retry later!");
                                    retryLimit--;
                                    if (retryLimit <= 0)
                                    {
                                        _logger.Loging("non-specific exception still happend after tried 3 times to call 'server.Methods.GetFileContentEnhancement(rmFile, offset, Constants.RMFILE_BLOCK_SIZE)', job shall be failed! ");
                                        throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.WCF, "server.Methods.GetFileContentEnhancement", "Failed to connect to server"));
                                    }
                                    Thread.Sleep(5000);
                                }
                            }

                            // Failed attempts always throw, so block is set here. An empty block
                            // would leave offset unchanged and loop forever, so it is turned into
                            // an error.
                            if (block.Length == 0)
                            {
                                _logger.Loging("Get a zero length data from server by calling GetFileContentEnhancement");
                                _logger.Loging("File UUId is:" + fileUuid);
                                _logger.Loging("File Length is:" + rmFile.Length.Value.ToString());
                                throw new Exception("Return 0 byte from GetFileContentEnhancement");
                            }

                            Array.Copy(block, 0, fileData, offset, block.Length);
                            // Offset advances by the bytes actually returned. If the server sends
                            // fewer than asked, the next request asks for the rest.
                            offset += block.Length;
                        }
                    }
                    else
                    {
                        // Without a known length only one call of at most 307200 bytes is made,
                        // and its result is used as the whole file.
                        fileData = server.Methods.GetFileContentEnhancement(rmFile, 0, 307200);
                    }

                    // A blank hash skips the check. The comparison ignores case, so the uppercase
                    // hex from GetSha256HashCode matches the server's hash in either case.
                    if (!String.IsNullOrWhiteSpace(rmFile.HashCode))
                    {
                        string sha256Hash = GetSha256HashCode(fileData);
                        if (!rmFile.HashCode.Equals(sha256Hash, StringComparison.OrdinalIgnoreCase))
                        {
                            _logger.Loging(string.Format(CultureInfo.InvariantCulture, "FileData is invalid. RMFile.HashCode: {0} sha256Hash: {1}",
                                                    rmFile.HashCode, sha256Hash), CommonLog.LogLevel.LOG_LEVEL_ERROR);
                            throw new Exception("FileData is invalid from GetFileContentEnhancement.");
                        }
                    }

                    try
                    {
                        if (needCache)
                        {
                            // Writing to a temp name first and then moving it means a reader never
                            // sees a half-written cache file. If the cache file already exists,
                            // File.Move throws and only a warning is logged. The downloaded bytes
                            // are still returned.
                            File.WriteAllBytes(tempFileName, fileData);
                            lock (cacheLock)
                            {
                                File.Move(tempFileName, cacheFileName);
                            }
                            Console.WriteLine("Configuration cached");
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Warning: file cache failed: " + ex.Message);
                        _logger.Loging("Warning: file cache failed: " + ex.Message);
                    }

                }
                return fileData;
            }
            catch (Exception ex)
            {
                _logger.Loging("Exception happend in GetRMFile()");
                _logger.Loging(ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Logs the job id and the formatted error code at error level, then reports the failure to
        /// the server. Exceptions from the server call reach the caller.
        /// </summary>
        protected void JobFailedWithErrorCode(RMClient server, Guid jobUuid, int errorCode)
        {
            _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Updating failed job [ {0} ] Error code [ {1} ] to server.", jobUuid.ToString(), errorCode.ShowErrorCode()), CommonLog.LogLevel.LOG_LEVEL_ERROR);

            server.Methods.JobFailed(jobUuid, errorCode);
        }

        /// <summary>
        /// Drops any earlier pipe connection and opens a new client on the fixed pipe name. It then
        /// sends the file path, arguments, hash and executable name to the updater as one
        /// serialized message. Nothing is thrown from here.
        /// </summary>
        private void SendMessageToUpgrade(string filePath, string arguments, string hash, string executableFileName)
        {
            try
            {
                _pipeClient?.DropConnection();
                _pipeClient = new NamedPipeClient("PritatroRMNamedPipe");
                byte[] request = Serializers.SerializeMessage(new PipeMessage(filePath, arguments, hash, executableFileName));
                _logger.Loging("Start to send message to server.", CommonLog.LogLevel.LOG_LEVEL_INFO);
                _pipeClient.SendMessage(request);
                _logger.Loging("Sent Finished", CommonLog.LogLevel.LOG_LEVEL_INFO);
            }
            catch (CommonException commonException)
            {
                // The exception's message is used as a resource id to look up the logged text. Any
                // other failure logs the generic pipe-connection message instead.
                _logger.Loging(ResourceHelper.GetCommonErrorMessageByID(commonException.Message), CommonLog.LogLevel.LOG_LEVEL_ERROR);
            }
            catch
            {
                _logger.Loging(ResourceHelper.GetCommonErrorMessageByID(CommonErrorCode.MsgFailedToConnectPipeServer.ToString()), CommonLog.LogLevel.LOG_LEVEL_ERROR);
            }
        }

        #region ============ Disposable Interface ============
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the pipe client is released, and the disposing flag is not checked, so the same
        /// cleanup runs either way. Subclasses can override this to release their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _pipeClient?.Dispose();
        }
        #endregion
    }
}
