/*
 * Holds one process-wide set of settings, reached through the static Instance, for both the
 * job-processor service and the device programmer; ServerHostType and PACsType decide the folder
 * names, service names and prefixes derived here. Several properties store seconds and return
 * milliseconds, and several setters clamp their input; the global TCP setters also copy the
 * clamped value into CommonConfiguration.Instance. DependentFixed derives PNMode from the
 * connection methods, PAC type and PnIndex, so it must run after those are set. ServerHostType
 * must be SERVICE or DP before ConfigFileFolder or ExecutorName is read, otherwise both throw.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.Communication.CommunicationPipe;

namespace Pritatro.Common.CommonConfigFiles
{
    public class AppConfiguration
    {
        /// <summary>
        /// Created once at type initialization; with the constructor private, every caller shares
        /// this object, and ConfigUtilities reads its ConnectionMethods directly.
        /// </summary>
        public static AppConfiguration Instance { get; } = new AppConfiguration();

        /// <summary>
        /// Base folder under the machine-wide application data folder; ConfigFileFolder appends
        /// ExecutorName to it.
        /// </summary>
        private readonly string _configFileFolder
            = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), $"Pritatro\\CommonCPS");

        #region configuration for fwdlSvc

        //Time to delete offset hours from job history and logs
        public double OffsetHoursToDelete { get; set; } = -0.25;

        //Interval (seconds) between next inventory and last reprogram job's completion time, within that wait time
        //we do not update the pn radio list to get released code name
        public int FwdlPnRadioWaitDuration { get; set; } = 15;

        //Interval (seconds)to update the PN radio list info after device reset success with FL sw version
        public int PnRadioListRefreshInterval { get; set; } = 15;

        //The interval after the send of GDP performs code plug job list copy
        public int FwdlXcmpCodeplugJobListCopyWaitInterval { get; set; } = 60 * 1000;

        //The times of retry GDG job submission process in one FW upgrade job
        public uint FwdlGdgJobRetryCount { get; set; } = 3;

        //The duration (ms) for FWDL to wait before GDG job list update task to take action
        public uint FwdlGdGJobRadioWaitDurationInMs { get; set; } = 60000;

        //The timeout (in seconds) for responding Http web Request from Fwdl GDG job processor
        public uint GdgHttpRequestTimeoutInSec { get; set; } = 15;

        //Time(seconds) between API callings for updating the status of phases by sequentially clicking "next"" button
        public int FwdlXcmpListProcessDelayTime { get; set; } = 1;
        #endregion
        private AppConfiguration()
        {
        }

        /// <summary>
        /// Returned by DpRepeatCount only in STUB accessor mode; the setter keeps it at 1 or more.
        /// </summary>
        private int _dpRepeatCount = 1;

        /// <summary>
        /// Comma-separated codes that GetSupportedLanguagesCode hands out only for ASTRO.
        /// </summary>
        private string supportedLanguagesCodeForAstro = "fr-CA,es,pt,he,ru,zh-TW,ar";

        #region Common for Service and DP
        private int _emptyWorklistInterval;
        /// <summary>
        /// The setter takes seconds and the getter returns milliseconds, so setting 5 reads back as
        /// 5000.
        /// </summary>
        public int EmptyWorklistSleepTime   //It shoud be ms
        {
            get { return _emptyWorklistInterval * 1000; }
            set { _emptyWorklistInterval = value; }
        }

        private int _iTmSleepInterval;
        /// <summary>
        /// Same seconds-in, milliseconds-out conversion as EmptyWorklistSleepTime: setting 3 reads
        /// back as 3000.
        /// </summary>
        public int TmServerSleepInterval
        {
            get { return _iTmSleepInterval * 1000; }
            set { _iTmSleepInterval = value; }
        }

        public string CruncherCpsPath { get; set; }

        //Fifferent service, Different value
        public ServerHostType ServerHostType { get; set; }

        public string CruncherAssemblyname { get; set; }

        public string CruncherNameSpace { get; set; }

        public string CruncherCpsType { get; set; }

        /// <summary>
        /// Returns "APX " with a trailing space for ASTRO and an empty string for every other PAC
        /// type; that space separates the prefix from the following words in display and folder
        /// names.
        /// </summary>
        public string GetPacPrefix()
        {
            string prefix = string.Empty;
            if (PACsType == PACType.ASTRO)
            {
                prefix = "APX ";
            } 
            return prefix;
        }

        /// <summary>
        /// Compares against the enum name text, so the argument must be exactly "ASTRO"; any other
        /// value, including null, gets an empty string.
        /// </summary>
        public string GetSupportedLanguagesCode(string pacType)
        {
            string languagesCode = "";
            if (pacType == PACType.ASTRO.ToString())
            {
                languagesCode = supportedLanguagesCodeForAstro;
            }
            return languagesCode;
        }

        /// <summary>
        /// For ASTRO this trims the space and drops hyphens, giving "PritatroAPXRMDeviceProgrammer";
        /// otherwise "PritatroRMDeviceProgrammer".
        /// </summary>
        public string GetProxyServiceFullName => $"Pritatro{GetPacPrefix().Trim().Replace("-", string.Empty)}RMDeviceProgrammer";

        /// <summary>
        /// Gives "Pritatro APX RM Device Programmer" for ASTRO and "Pritatro RM Device Programmer"
        /// otherwise, keeping the prefix's trailing space as the separator.
        /// </summary>
        public string GetProxyServiceDisplayName => ("Pritatro " + GetPacPrefix()) +  "RM Device Programmer";

        public string GetProcessName => "ExecutorService";

        public string ProxyAssemblyname { get; set; }

        public string ProxyNameSpace { get; set; }

        /// <summary>
        /// Adds the plain XCMP flag whenever the tunnel or TCP/IP XCMP flag is set, leaving the
        /// stored ConnectionMethods unchanged; ConfigUtilities.IsConnTypeCompatibleWithJob performs
        /// the reverse expansion on the job side.
        /// </summary>
        public int ToServerConnectionMethod()
        {
            var methods = ConnectionMethods;

            //XCMP Tunnel XCMP TCP-IP XCMP USB --> XCMP
            if ((ConnectionMethods & (int)ConnectionMethod.XCMP_TUNNEL) > 0 || (ConnectionMethods & (int)ConnectionMethod.XCMP_TCPIP) > 0)
            {
                methods = ConnectionMethods | (int)ConnectionMethod.XCMP;
            }
            return methods;
        }

        /// <summary>
        /// Without the OTA flag PNMode becomes NONE and nothing else is checked; with it, ASTRO
        /// picks INTERNAL for PnIndex 0 and EXTERNAL for any other index, while other PAC types
        /// keep their current PNMode.
        /// </summary>
        public void DependentFixed()
        {
            if (!ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.OTA))
            {
                PNMode = PNMode.NONE;
                return;
            }

            if (PACsType == PACType.ASTRO)
            {
                PNMode = PnIndex == 0 ? PNMode.INTERNAL : PNMode.EXTERNAL;
            }
        }

        public int MaxJobConcurrent { get; set; }

        //not mapping
        public PNMode PNMode { get; set; }

        public int ConnectionMethods { get; set; }
        public SystemType AstroSystemType { get; set; }

        //Not thread safe
        public string OneTimePassword { get; set; }

        public bool IsRegisterSuccess { get; set; }

        public string ProxyFilesFolderPath { get; set; }

        public string PbaFileFolderPath { get; set; }

        public ServerAccessorMode ServerAccessorMode { get; set; }

        public int TestRunTimes { get; set; }


        public string SequenceFirst { get; set; }
        public string SequenceSecond { get; set; }
        public string SequenceThird { get; set; }

        /// <summary>
        /// In any accessor mode other than STUB the getter ignores the stored count and returns 1;
        /// the setter turns zero or negative input into 1, so setting 0 in STUB mode reads back as
        /// 1.
        /// </summary>
        public int DpRepeatCount {
            get
            {
                return ServerAccessorMode != ServerAccessorMode.STUB ? 1 : _dpRepeatCount;
            }
            set
            {
                _dpRepeatCount = value > 0 ? value : 1;
            }
        }

        public int LogLevel { get; set; }
        public int CpsWaitTime { get; set; }
        public long ProcessLogSize { get; set; }

        public string CruncherServiceName { get; set; }

        public RunningMode RunningMode { get; set; }

        public bool NeedUserConfirmExecuteJob { get; set; }

        /// <summary>
        /// For a DP host with ASTRO this ends in "Pritatro\CommonCPS\APX RM Device Programmer";
        /// ConfigFileManager loads user.config from this folder.
        /// </summary>
        public string ConfigFileFolder => Path.Combine(_configFileFolder, ExecutorName);

        /// <summary>
        /// Throws NotSupportedException for any host type other than SERVICE or DP, which makes
        /// ConfigFileFolder throw as well.
        /// </summary>
        public string ExecutorName
        {
            get
            {
                if (ServerHostType == ServerHostType.SERVICE)
                {
                    return "RM Job Processor";
                }
                if (ServerHostType == ServerHostType.DP)
                {
                    return GetDpFolderName;
                }

                throw  new NotSupportedException("Unsupported Host Type");
            }
        }

        public string GetDpFolderName => GetPacPrefix() + "RM Device Programmer";

        private int _clientTimeOut;
        /// <summary>
        /// Values of 7 * 60, that is 420, or more are capped at 420 when read, and the getter
        /// stores the cap back into the field; setting 600 reads back as 420.
        /// </summary>
        public int GuiClientTimeOut
        {
            get => _clientTimeOut >= 7 * 60 ? _clientTimeOut = 7 * 60 : _clientTimeOut;
            set => _clientTimeOut = value;
        }

        private int _devicePollingInterval;
        /// <summary>
        /// Stored as given and multiplied by 1000 on read, like the other interval properties.
        /// </summary>
        public int DevicePollingInterval
        {
            get { return _devicePollingInterval * 1000; }
            set { _devicePollingInterval = value; }
        }

        public int AstroOtaTimeOut { get; set; }

        public PACType PACsType { get; set; }

        public int WiredMaxConcurrentReadWrite { get; set; }

        public int WiredFudallyMaxConcurrentReadWrite { get; set; }

        public int MixedMaxConcurrentReadWrite { get; set; }

        public int WirelessMaxConcurrentReadWrite { get; set; }

        public int ProvisioningMaxConcurrentReadWrite { get; set; }

        public string PNName { get; set; }
        public string GDGName { get; set; }
        public string PMName { get; set; }
        public int AstroSystemId { get; set; }
        public int AstroCnvGroupSystemNumber { get; set; }
        public string AstroGroupDataGateway { get; set; }
        public string AstroProvisioningManager { get; set; }
        public int JobPacing { get; set; }
        public int PingTimeout { get; set; }
        public string DeviceID { get; set; }
        public string RmServerIp { get; set; }
        public string RmServerPort { get; set; }
        public int MaxConcurrentDownload { get; set; }
        public int LanguageIndex { get; set; }
        public string LanguageCode { get; set; }
        public bool OfflineMode { get; set; }
        public bool LogEnable { get; set; }
        public int PnIndex { get; set; }
        public int GdgIndex { get; set; }
        public int PmIndex { get; set; }
        public int SleepTimeIntervalSeconds { get; set; }
        public int WorkItemMaxCount { get; set; }
        public int MaxShareChannelCount { get; set; }
        public int MaxDataChannelCount { get; set; }
        public List<CacheThreshold> CacheThresholds { get; set; }
        public TimeSpan CacheClearInterval { get; set; }
        public int ServerInteractRetry { get; set; }
        public string SelectedGroupUuId { get; set; }
        public int ConcurrentJobs { get; set; }
        public int RollbackTimeout { get; set; }
        public bool EnableRollbackTimeout { get; set; }

        public int SelectedAuthMethodIndex { get; set; }
        
        /// <summary>
        /// Returns exactly what SelectedAuthMethod returns; ConfigFileManager compares it with the
        /// literal "One-Time Password".
        /// </summary>
        public string SelectedAuthMethodFixForDp  //dp use it
        {
            get
            {
                return SelectedAuthMethod; //RD...Certificate with WP
            }
        }
        /// <summary>
        /// Index 0 and any index outside 0 to 2 give "Certificate", 1 gives "Windows", 2 gives
        /// "One-Time Password"; these strings are matched literally elsewhere, so changing them
        /// changes that matching.
        /// </summary>
        public string SelectedAuthMethod
        {
            get
            {
                switch (SelectedAuthMethodIndex)
                {
                    case 0:
                        return "Certificate";
                    case 1:
                        return "Windows";
                    case 2:
                        return "One-Time Password";
                    default:
                        return "Certificate";
                }
            }
        }

        #region Global Common Timeout Parameters and setting
        private int _globalTCPRetryAmount;
        /// <summary>
        /// Capped at 6 with no lower bound, then mirrored into CommonConfiguration.Instance so both
        /// objects hold the same clamped value; setting 9 stores 6 in each.
        /// </summary>
        public int GlobalTCPRetryAmount
        {
            get => _globalTCPRetryAmount;
            set
            {
                _globalTCPRetryAmount = value >= 6 ? 6 : value;
                CommonConfiguration.Instance.GlobalTCPRetryAmount = _globalTCPRetryAmount;
            }
        }

        private int _globalTCPRetryTime;
        /// <summary>
        /// Capped at 20000 and mirrored the same way; 25000 becomes 20000, while negative values
        /// pass through unchanged.
        /// </summary>
        public int GlobalTCPRetryTime
        {
            get => _globalTCPRetryTime;
            set
            {
                _globalTCPRetryTime = value >= 20000 ? 20000 : value;
                CommonConfiguration.Instance.GlobalTCPRetryTime = _globalTCPRetryTime;
            }
        }

        private int _globalTCPReceiveTime;
        /// <summary>
        /// Capped at 10000 and mirrored into CommonConfiguration.Instance; 12000 becomes 10000.
        /// </summary>
        public int GlobalTCPReceiveTime
        {
            get => _globalTCPReceiveTime;
            set
            {
                _globalTCPReceiveTime = value >= 10000 ? 10000 : value;
                CommonConfiguration.Instance.GlobalTCPReceiveTime = _globalTCPReceiveTime;
            }
        }
        #endregion
        #endregion Common for Service and DP
    }
}
