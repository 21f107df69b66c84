/*
 * Builds the executor's AppConfiguration from three sources in a fixed order: packaged Settings
 * defaults, a few command-line values, then a user.config XML file that has a backup copy. It can
 * also write a chosen set of those values back to user.config. InitializeApplicationSettings is
 * the entry point. It also gives SaveConfigFile and OpenConfigFile to the ConfigFileManager as
 * handlers, so later saves and reloads run on the same AppConfiguration. Reading and writing share
 * the string-to-enum converters, and most of these throw ArgumentException on a name they do not
 * know, so a bad value stops a load or a save partway through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.ConfigurationGUI;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.ExecutorService
{
    /// <summary>
    ///     Convert app.config to new format config file - user.config.
    /// 
    /// </summary>
    public class ConfigManager
    {
        private const string CurrentExecutorVersion = "2.1";
        private const string UsingHttpsPortVersion = "2.1";
        /// <summary>
        /// Used here only to receive the save and open handlers, which
        /// InitializeApplicationSettings assigns after the first load.
        /// </summary>
        private readonly ConfigFileManager _fileManager;
        /// <summary>
        /// Every method reads from or writes into this one object. It also supplies
        /// ConfigFileFolder, from which both the user.config path and the backup path are built.
        /// </summary>
        private readonly AppConfiguration _appConfiguration;

        /// <summary>
        /// Read-only source of the packaged defaults. Nothing in this class assigns to its
        /// properties. InitGlobalAppSettingsFromAppConfigFile copies its values, and
        /// GetCacheThresholdsConfig reads it by reflection.
        /// </summary>
        private readonly Properties.Settings _configSettings;
        /// <summary>
        /// The constructor only stores the collaborators and creates the Settings instance. Nothing
        /// is loaded until InitializeApplicationSettings runs.
        /// </summary>
        public ConfigManager(ConfigFileManager fileManager, AppConfiguration appConfiguration)
        {
            _fileManager = fileManager;
            _appConfiguration = appConfiguration;
            _configSettings = new Properties.Settings();
        }

        /// <summary>
        ///     Application settings initialization from *.config file.
        /// </summary>
        /// <param name="args">Application command line arguments</param>
        public void InitializeApplicationSettings(string[] args)
        {
            // Order sets precedence. Packaged defaults go first, then the command-line host type,
            // running mode and PAC type, then values from user.config, which override both.
            // Settings that user.config never lists keep the earlier value.
            InitGlobalAppSettingsFromAppConfigFile();
            // PreInitialize changes only host type, running mode and PAC type. A HostType entry in
            // user.config replaces the host type set here. OpenConfigFile has no case for running
            // mode or PAC type, so the command-line values for those two survive the file load.
            PreInitialize(args);
            // Exceptions from the file load, such as FormatException or a converter's
            // ArgumentException, are not caught here. They end initialization before the full
            // argument parse and the handler wiring take place.
            OpenConfigFile();
            // The dependent values are fixed only after all three sources have been applied.
            _appConfiguration.DependentFixed();

            // The full argument parse runs after the file is read, so its overrides beat saved
            // values. The handlers are attached only after the first load.
            CommandlineArgsParser.Process(args, _appConfiguration);
            // Both handlers are delegates bound to this instance. Any later save or reload the
            // file manager triggers therefore reads and updates the same AppConfiguration.
            _fileManager.SaveConfigFileHandler = SaveConfigFile;
            _fileManager.OpenConfigFileHandler = OpenConfigFile;

            // With no executor ID, the current settings are written out at once. Only a permission
            // failure is caught and shown to the user; any other exception reaches the caller.
            if (string.IsNullOrWhiteSpace(Globals.ExecutorID))
            {
                try
                {
                    // On this path SaveConfigFile also creates the config folder when it is
                    // missing and refreshes the backup. A first run with no executor ID therefore
                    // normally leaves both user.config and user.config.backup on disk.
                    SaveConfigFile();
                }
                catch (UnauthorizedAccessException e)
                {
                    // After the message is shown, initialization ends normally with the handlers
                    // already attached, and nothing is written.
                    ConfigurationGUI.Common.ShowError(e.Message);
                }
            }
        }

        /// <summary>
        /// Each getter returns a nullable value, or Uninitialized for PAC type, to signal that the
        /// argument was absent. Absent values leave the packaged defaults set just before
        /// untouched.
        /// </summary>
        private void PreInitialize(string[] args)
        {
            // ToList builds a new list for each of the three calls. A null args array makes ToList
            // throw ArgumentNullException.
            ServerHostType? hostType = CommandlineArgsParser.GetHostType(args.ToList());
            if(hostType != null)
            {
                _appConfiguration.ServerHostType = hostType.Value;
            }
            RunningMode? runningMode = CommandlineArgsParser.GetRunningMode(args.ToList());
            if(runningMode != null)
            {
                _appConfiguration.RunningMode = runningMode.Value;
            }
            PACType pacType= CommandlineArgsParser.GetPacType(args.ToList());
            // GetPacType returns a non-nullable enum, so Uninitialized stands for "not given" in
            // place of null.
            if (pacType != PACType.Uninitialized)
            {
                _appConfiguration.PACsType=  pacType;
            }
        }
        /// <summary>
        /// Copies each packaged Settings value into AppConfiguration, mostly one to one. Four
        /// values go through string converters: PACsType, HostType, ProxyPNMode and
        /// AstroSystemType. The cache thresholds are gathered by reflection and sorted.
        /// </summary>
        private void InitGlobalAppSettingsFromAppConfigFile()
        {
            // Each packaged default goes through the same converters as the file values. A bad
            // default name throws here, before the command line or user.config are applied.
            _appConfiguration.PACsType = ConvertPaCsType(_configSettings.PACsType);

            // The five concurrent read/write limits come only from these defaults. user.config has
            // no keys for them, so they can change only through the Settings values.
            _appConfiguration.MixedMaxConcurrentReadWrite = _configSettings.MixedMaxConcurrentReadWrite;
            _appConfiguration.WiredMaxConcurrentReadWrite = _configSettings.WiredMaxConcurrentReadWrite;
            _appConfiguration.WiredFudallyMaxConcurrentReadWrite =
                _configSettings.WiredFudallyMaxConcurrentReadWrite;
            _appConfiguration.WirelessMaxConcurrentReadWrite = _configSettings.WirelessMaxConcurrentReadWrite;
            _appConfiguration.ProvisioningMaxConcurrentReadWrite =
                _configSettings.ProvisioningMaxConcurrentReadWrite;

            // Several targets have names that differ from their Settings source: this one,
            // GuiClientTimeOut from ClientTimeOut, and TmServerSleepInterval from
            // iTMSleepInterval. Keep each pair in step when renaming.
            _appConfiguration.EmptyWorklistSleepTime = _configSettings.EmptyWorkListSleepInterval;

            _appConfiguration.CruncherAssemblyname = _configSettings.CruncherAssemblyName;
            _appConfiguration.CruncherNameSpace = _configSettings.CruncherNameSpace;

            _appConfiguration.ProxyAssemblyname = _configSettings.ProxyAssemblyName;
            _appConfiguration.ProxyNameSpace = _configSettings.ProxyNameSpace;

            _appConfiguration.CruncherCpsPath = _configSettings.CruncherCpsPath;

            _appConfiguration.MaxJobConcurrent = _configSettings.MaxJobConcurrent;

            // The default host name may be an enum name in any case or one of the exact legacy
            // names that ConvertHostType accepts.
            _appConfiguration.ServerHostType = ConvertHostType(_configSettings.HostType);

            _appConfiguration.PNMode = ConvertPnMode(_configSettings.ProxyPNMode);


            _appConfiguration.TmServerSleepInterval = _configSettings.iTMSleepInterval;

            _appConfiguration.ProxyFilesFolderPath = _configSettings.ProxyFilesFolderPath;
            _appConfiguration.PbaFileFolderPath = _configSettings.PBAFileFolderPath;

            _appConfiguration.SequenceFirst = _configSettings.SequenceFirst;
            _appConfiguration.SequenceSecond = _configSettings.SequenceSecond;
            _appConfiguration.SequenceThird = _configSettings.SequenceThird;
            _appConfiguration.GuiClientTimeOut = _configSettings.ClientTimeOut;

            _appConfiguration.NeedUserConfirmExecuteJob = _configSettings.ConfirmExecuteJob;

            _appConfiguration.DevicePollingInterval = _configSettings.DevicePollingInterval;

            _appConfiguration.PNName = _configSettings.PNName;
            _appConfiguration.GDGName = _configSettings.GDGName;
            _appConfiguration.PMName = _configSettings.PMName;

            _appConfiguration.AstroSystemType = ConvertSystemType(_configSettings.AstroSystemType);
            _appConfiguration.AstroSystemId = _configSettings.AstroSystemID;
            _appConfiguration.AstroCnvGroupSystemNumber = _configSettings.AstroCnvGroupSystemNumber;

            _appConfiguration.CpsWaitTime = _configSettings.CpsWaitTime;
            _appConfiguration.ProcessLogSize = _configSettings.ProcessLogSize;

            _appConfiguration.CruncherServiceName = _configSettings.CruncherServiceName;

            _appConfiguration.JobPacing = _configSettings.JobPacing;
            _appConfiguration.PingTimeout = _configSettings.PingTimeout;


            // RmServerPort is held as text. The port is copied, written and read back with no
            // numeric conversion or range check.
            _appConfiguration.RmServerIp = _configSettings.RMServerIP;
            _appConfiguration.RmServerPort = _configSettings.RMServerPort;

            _appConfiguration.LanguageIndex = _configSettings.LanguageIndex;
            _appConfiguration.LanguageCode = _configSettings.LanguageCode;

            _appConfiguration.PnIndex = _configSettings.PNIndex;
            _appConfiguration.GdgIndex = _configSettings.GDGIndex;
            _appConfiguration.PmIndex = _configSettings.PMIndex;
            _appConfiguration.SleepTimeIntervalSeconds = _configSettings.SleepTimeIntervalSeconds;
            _appConfiguration.WorkItemMaxCount = _configSettings.WorkItemMaxCount;
            _appConfiguration.AstroOtaTimeOut = _configSettings.AstroOtaTimeOut;
            // Unlike MaxJobConcurrent above, ConcurrentJobs also has a user.config key, so a saved
            // value replaces this default.
            _appConfiguration.ConcurrentJobs = _configSettings.ConcurrentJobs;
            _appConfiguration.RollbackTimeout = _configSettings.RollbackTimeout;
            _appConfiguration.EnableRollbackTimeout = _configSettings.EnableRollbackTimeout;
            _appConfiguration.SelectedGroupUuId = _configSettings.SelectedGroupUUId;

            _appConfiguration.LogEnable = _configSettings.LogEnable;
            // LogEnable can be overridden from user.config, but LogLevel cannot, because
            // OpenConfigFile has no LogLevel case.
            _appConfiguration.LogLevel = _configSettings.LogLevel;

            _appConfiguration.MaxShareChannelCount = _configSettings.MaxShareChannelCount;
            _appConfiguration.MaxDataChannelCount = _configSettings.MaxDataChannelCount;
            // The threshold list is built only from packaged defaults. user.config has no
            // threshold keys, so a file load never replaces it.
            _appConfiguration.CacheThresholds = ConvertCacheThresholds(GetCacheThresholdsConfig());
            _appConfiguration.CacheClearInterval = _configSettings.CacheClearInterval;
            _appConfiguration.ServerInteractRetry = _configSettings.ServerInteractRetry;

            _appConfiguration.SelectedAuthMethodIndex = _configSettings.SelectedAuthMethodIndex;
            // This default is replaced if user.config has either a ProxyMode key or a
            // ConnectionMethods key.
            _appConfiguration.ConnectionMethods = _configSettings.ConnectionMethods;

            _appConfiguration.OneTimePassword = _configSettings.OneTimePassword;
            _appConfiguration.OfflineMode = _configSettings.OfflineMode;

            _appConfiguration.OffsetHoursToDelete = _configSettings.OffsetHoursToDelete;

            // delay timer
            _appConfiguration.FwdlGdGJobRadioWaitDurationInMs = _configSettings.FwdlGdGJobRadioWaitDurationInMs;
            _appConfiguration.FwdlGdgJobRetryCount = _configSettings.FwdlGdgJobRetryCount;
            _appConfiguration.GdgHttpRequestTimeoutInSec = _configSettings.GdgHttpRequestTimeoutInSec;
            _appConfiguration.FwdlPnRadioWaitDuration = _configSettings.FwdlPnRadioWaitDuration;
            _appConfiguration.FwdlXcmpListProcessDelayTime = _configSettings.FwdlXcmpListProcessDelayTime;

            //Global TCP config
            _appConfiguration.GlobalTCPRetryAmount = _configSettings.GlobalTCPRetryAmount;
            _appConfiguration.GlobalTCPRetryTime = _configSettings.GlobalTCPRetryTime;
            _appConfiguration.GlobalTCPReceiveTime = _configSettings.GlobalTCPReceiveTime;
        }

        /// <summary>
        /// The match ignores case, for example "withpn" parses. An unknown name throws instead of
        /// falling back.
        /// </summary>
        private PNMode ConvertPnMode(string modeName)
        {
            PNMode mode;
            // A null, empty or whitespace name makes TryParse return false, so it reaches the
            // throw below rather than yielding a default mode.
            if (Enum.TryParse(modeName, true, out mode))
            {
                return mode;
            }
            // Enum.TryParse also accepts numeric strings, so "7" yields a PNMode value even if no
            // member has that number.
            throw new ArgumentException("ConvertPNMode()" + modeName);
        }

        /// <summary>
        /// Follows the same rules as ConvertPnMode: a name in any case or a numeric string parses,
        /// and anything else throws. It runs only on the packaged default, because the file load
        /// has no PAC type case.
        /// </summary>
        private PACType ConvertPaCsType(string pac)
        {
            PACType mode;
            if (Enum.TryParse(pac, true, out mode))
            {
                return mode;
            }
            throw new ArgumentException("ConvertPACsType() " + pac);
        }

        /// <summary>
        /// Only Trunking and Conventional can be saved; any other SystemType throws and stops the
        /// save.
        /// </summary>
        private string ConvertSystemTypeBack(SystemType astroSystemType)
        {
            if (astroSystemType == SystemType.Trunking)
            {
                // The returned strings are the enum member names, so ConvertSystemType parses them
                // back when the file is loaded.
                return "Trunking";
            }
            if (astroSystemType == SystemType.Conventional)
                return "Conventional";
            throw new ArgumentException("ConvertSystemTypeBack() " + astroSystemType);
        }

        /// <summary>
        /// This is the inverse of ConvertPnMode. Any value outside the three members throws, which
        /// aborts the save before anything is written to disk.
        /// </summary>
        private string ConvertPnModeBack(PNMode modeName)
        {
            // The casing differs from the enum member names: WithPn is written as "WithPN".
            // ConvertPnMode ignores case, so "WithPN" parses back to PNMode.WithPn when reloaded.
            if (modeName == PNMode.WithPn)
            {
                return "WithPN";
            }
            if (modeName == PNMode.WithoutPn)
            {
                return "WithoutPN";
            }
            if (modeName == PNMode.None)
            {
                return "None";
            }
            throw new ArgumentException("ConvertPNModeBack()" + modeName);

        }

        /// <summary>
        /// Unlike the other converters, an unknown or empty name falls back to Xnl instead of
        /// throwing.
        /// </summary>
        private ProxyMode ConvertProxyMode(string proxyModeName)
        {
            ProxyMode proxyMode;
            if (Enum.TryParse(proxyModeName, true, out proxyMode))
            {
                return proxyMode;
            }
            // Example: a stored ProxyMode of "Bogus" fails TryParse and gives Xnl.
            // ConvertProxyModeToConnectionMethods then turns that into the integer for
            // ConnectionMethod.Xnl.
            return ProxyMode.Xnl;
        }

        /// <summary>
        /// Enum names are tried first, ignoring case. The legacy names after them match only with
        /// exact case.
        /// </summary>
        private ServerHostType ConvertHostType(string hostName)
        {
            // Example: "cruncher" parses case-insensitively to ServerHostType.Cruncher.
            // "cruncherapp" fails TryParse and also fails the exact-case "CruncherApp" check
            // below, so it throws.
            ServerHostType hostType;
            if (Enum.TryParse(hostName, true, out hostType))
            {
                return hostType;
            }
            if (hostName == "CruncherApp")
            {
                return ServerHostType.Cruncher;
            }
            if (hostName == "ProxyApp")
            {
                return ServerHostType.Proxy;
            }
            if (hostName == "Mixed")
            {
                return ServerHostType.Mixed;
            }

            throw new ArgumentException("ConvertHostType() " + hostName);
        }

        /// <summary>
        /// Any ProxyMode other than Xnl or XnlXcmp maps to Xnl. The result is stored as an int in
        /// ConnectionMethods.
        /// </summary>
        private int ConvertProxyModeToConnectionMethods(ProxyMode proxyMode)
        {
            var connectionMethod = ConnectionMethod.Xnl;
            switch (proxyMode)
            {
                case ProxyMode.Xnl:
                    connectionMethod = ConnectionMethod.Xnl;
                    break;
                case ProxyMode.XnlXcmp:
                    connectionMethod = ConnectionMethod.XnlXcmp;
                    break;
            }
            // The cast yields the enum's underlying integer, which is the form ConnectionMethods
            // holds and SaveConfigFile writes with ToString.
            return (int)connectionMethod;
        }

        /// <summary>
        /// Used for both the packaged default and the AstroSystemType key. A numeric string also
        /// parses here; if it gives a member other than Trunking or Conventional, the value loads
        /// but ConvertSystemTypeBack throws on the next save.
        /// </summary>
        private SystemType ConvertSystemType(string astroSystemType)
        {
            SystemType systemType;
            if (Enum.TryParse(astroSystemType, true, out systemType))
            {
                return systemType;
            }
            throw new ArgumentException("ConvertSystemType() " + astroSystemType);
        }

        /// <summary>
        ///     Cache threshold values converter
        /// </summary>
        /// <param name="configStrings">Configuration strings</param>
        /// <returns>Cache thresholds sorted in a desc order</returns>
        public List<CacheThreshold> ConvertCacheThresholds(IEnumerable<string> configStrings)
        {
            var thresholds = new List<CacheThreshold>();
            foreach (var configString in configStrings)
            {
                thresholds.Add(new CacheThreshold(configString));
            }

            // List.Sort is not stable, so thresholds that the comparer treats as equal may come
            // out in any order.
            thresholds.Sort(new CacheThresholdComparer());

            return thresholds;
        }

        /// <summary>
        /// Applies user.config, or its backup, on top of the current AppConfiguration values. It
        /// runs during startup and later through OpenConfigFileHandler. It never resets to defaults
        /// first, so a key missing from the file keeps whatever value it has at that moment.
        /// </summary>
        private void OpenConfigFile()
        {
            // ConfigFileFolder is read on each call rather than stored, so a change to it affects
            // the next load or save.
            string configFile = Path.Combine(_appConfiguration.ConfigFileFolder, "user.config");
            string configFileBackup = Path.Combine(_appConfiguration.ConfigFileFolder, "user.config.backup");

            // The primary file is used only when it parses as XML. Otherwise the backup is tried,
            // and if neither parses the method returns and keeps the defaults and command-line
            // values already applied. A file that parses but holds a value a converter rejects
            // still throws out of this method.
            if (IsXmlValid(configFile) == false)
            {
                if (IsXmlValid(configFileBackup))
                {
                    configFile = configFileBackup;
                }
                else
                {
                    return;
                }
            }

            // The reader is forward-only and remembers the name of the last "setting" element it
            // saw; each text node is applied to that name. Text nodes before the first setting
            // fall through the switch because the key starts empty. A setting whose value element
            // is empty has no text node, so it leaves the earlier value in place.
            using (var reader = XmlReader.Create(configFile))
            {
                string key = "";
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "setting")
                    {
                        // GetAttribute returns null when the setting has no name attribute. A null
                        // key matches no case, so the text under that setting is ignored.
                        key = reader.GetAttribute("name");
                    }
                    // Indentation written by SaveConfigFile is reported as Whitespace nodes, not
                    // Text, so it never reaches the switch. A value wrapped in CDATA is also a
                    // different node type and would be skipped.
                    if (reader.NodeType == XmlNodeType.Text)
                    {
                        // Values are applied as they are read. When a case throws, the settings
                        // read before it are already changed and those after it keep their earlier
                        // values.
                        switch (key)
                        {
                            case "CruncherCpsPath":
                                _appConfiguration.CruncherCpsPath = reader.Value;
                                break;
                
                            // ProxyMode is the older key. It is mapped onto ConnectionMethods, so
                            // whichever of the two keys comes later in the file wins.
                            case "ProxyMode":
                                // Keep compatible with previous versions
                                ProxyMode proxyMode = ConvertProxyMode(reader.Value);
                                _appConfiguration.ConnectionMethods = ConvertProxyModeToConnectionMethods(proxyMode);
                                break;
                            case "ConnectionMethods":
                                // Convert.ToInt32 throws FormatException on non-numeric text,
                                // which aborts the rest of the load. The same holds for the other
                                // Convert calls in this switch.
                                _appConfiguration.ConnectionMethods = Convert.ToInt32(reader.Value);
                                break;

                            case "ProxyPNMode":
                                _appConfiguration.PNMode = ConvertPnMode(reader.Value);
                                break;

                            case "HostType":
                                _appConfiguration.ServerHostType = ConvertHostType(reader.Value);
                                break;

                            case "AstroSystemType":
                                _appConfiguration.AstroSystemType = ConvertSystemType(reader.Value);
                                break;

                            case "AstroSystemID":
                                _appConfiguration.AstroSystemId = Convert.ToInt32(reader.Value);
                                break;

                            case "AstroCnvGroupSystemNumber":
                                _appConfiguration.AstroCnvGroupSystemNumber = Convert.ToInt32(reader.Value);
                                break;

                            case "ConfirmExecuteJob":
                                _appConfiguration.NeedUserConfirmExecuteJob = Convert.ToBoolean(reader.Value);
                                break;

                            case "JobPacing":
                                _appConfiguration.JobPacing = Convert.ToInt32(reader.Value);
                                break;

                            case "LanguageIndex":
                                _appConfiguration.LanguageIndex = Convert.ToInt32(reader.Value);
                                break;

                            case "LanguageCode":
                                _appConfiguration.LanguageCode = reader.Value;
                                break;

                            case "RMServerIP":
                                _appConfiguration.RmServerIp = reader.Value;
                                break;

                            case "RMServerPort":
                                // The port text is stored as is, with no check that it is numeric.
                                _appConfiguration.RmServerPort = reader.Value;
                                break;

                            case "OneTimePassword":
                                _appConfiguration.OneTimePassword = reader.Value;
                                break;

                            case "IsRegisterSuccess":
                                // IsRegisterSuccess has no packaged default in
                                // InitGlobalAppSettingsFromAppConfigFile. Until a file sets it, it
                                // keeps whatever value AppConfiguration starts with.
                                _appConfiguration.IsRegisterSuccess = Convert.ToBoolean(reader.Value);
                                break;

                            case "OfflineMode":
                                _appConfiguration.OfflineMode = Convert.ToBoolean(reader.Value);
                                break;

                            case "PNName":
                                _appConfiguration.PNName = reader.Value;
                                break;

                            case "PNIndex":
                                _appConfiguration.PnIndex = Convert.ToInt32(reader.Value);
                                break;

                            case "ConcurrentJobs":
                                _appConfiguration.ConcurrentJobs = Convert.ToInt32(reader.Value);
                                break;

                            case "RollbackTimeout":
                                _appConfiguration.RollbackTimeout = Convert.ToInt32(reader.Value);
                                break;

                            case "EnableRollbackTimeout":
                                _appConfiguration.EnableRollbackTimeout = Convert.ToBoolean(reader.Value);
                                break;

                            case "SelectedGroupUUId":
                                _appConfiguration.SelectedGroupUuId = reader.Value;
                                break;

                            case "MaxShareChannelCount":
                                _appConfiguration.MaxShareChannelCount = Convert.ToInt32(reader.Value);
                                break;

                            case "MaxDataChannelCount":
                                _appConfiguration.MaxDataChannelCount = Convert.ToInt32(reader.Value);
                                break;

                            // The text under LogEnable is parsed as a boolean, so "False" turns
                            // logging off.
                            case "LogEnable":
                                _appConfiguration.LogEnable = Convert.ToBoolean(reader.Value);
                                break;

                            case "GDGName":
                                _appConfiguration.GDGName = reader.Value;
                                break;

                            case "PMName":
                                _appConfiguration.PMName = reader.Value;
                                break;

                            case "GDGIndex":
                                _appConfiguration.GdgIndex = Convert.ToInt32(reader.Value);
                                break;

                            case "PMIndex":
                                _appConfiguration.PmIndex = Convert.ToInt32(reader.Value);
                                break;

                            case "SelectedAuthMethodIndex":
                                _appConfiguration.SelectedAuthMethodIndex = Convert.ToInt32(reader.Value);
                                break;
                            case "FwdlGdgJobRetryCount":
                                // These values are unsigned, so negative text such as "-1" throws
                                // OverflowException.
                                _appConfiguration.FwdlGdgJobRetryCount = Convert.ToUInt32(reader.Value);
                                break;
                            case "FwdlGdGJobRadioWaitDurationInMs":
                                _appConfiguration.FwdlGdGJobRadioWaitDurationInMs = Convert.ToUInt32(reader.Value);
                                break;
                            case "GdgHttpRequestTimeoutInSec":
                                _appConfiguration.GdgHttpRequestTimeoutInSec = Convert.ToUInt32(reader.Value);
                                break;
                            case "FwdlPnRadioWaitDuration":
                                // This delay and the next one are parsed as signed int, unlike the
                                // three UInt32 values above, so negative text such as "-5" loads
                                // without error here.
                                _appConfiguration.FwdlPnRadioWaitDuration = Convert.ToInt32(reader.Value);
                                break;
                            case "FwdlXcmpListProcessDelayTime":
                                _appConfiguration.FwdlXcmpListProcessDelayTime = Convert.ToInt32(reader.Value);
                                break;
                            case "DeviceID":
                                // Like IsRegisterSuccess, DeviceID has no packaged default. It
                                // comes only from user.config or from whatever AppConfiguration
                                // starts with.
                                _appConfiguration.DeviceID = reader.Value;
                                break;
                            case "GlobalTCPRetryAmount":
                                _appConfiguration.GlobalTCPRetryAmount = Convert.ToInt32(reader.Value);
                                break;
                            case "GlobalTCPRetryTime":
                                _appConfiguration.GlobalTCPRetryTime = Convert.ToInt32(reader.Value);
                                break;
                            case "GlobalTCPReceiveTime":
                                _appConfiguration.GlobalTCPReceiveTime = Convert.ToInt32(reader.Value);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a fixed list of settings from AppConfiguration to user.config, then refreshes
        /// user.config.backup. Only the keys written here persist across restarts. Every other
        /// setting comes back from the packaged defaults on the next start. The name attributes
        /// must match the switch cases in OpenConfigFile for a saved value to load again.
        /// </summary>
        private void SaveConfigFile()
        {
            // CreateDirectory is needed because WriteAllBytes does not create missing folders.
            if (!Directory.Exists(_appConfiguration.ConfigFileFolder))
            {
                Directory.CreateDirectory(_appConfiguration.ConfigFileFolder);
            }

            using (var mStream = new MemoryStream())
            {
                using (var writer = new XmlTextWriter(mStream, System.Text.Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;

                    writer.WriteStartDocument();

                    writer.WriteStartElement("configuration");
                    writer.WriteStartElement("userSettings");

                    // OpenConfigFile ignores this element and the two outer ones and looks only at
                    // setting elements. Their names shape the file but do not affect loading.
                    writer.WriteStartElement("Pritatro.Common.ExecutorService.Properties.Settings");

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "CruncherCpsPath");
                    writer.WriteAttributeString("serializeAs", "String");
                    // When CruncherCpsPath is null or empty, an empty value element is written.
                    // OpenConfigFile skips it, so the path reloads as the packaged default rather
                    // than as empty. The same holds for every string setting below.
                    writer.WriteElementString("value", _appConfiguration.CruncherCpsPath);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    // Only ConnectionMethods is written. A file that held the older ProxyMode key
                    // is rewritten in this form on the next save.
                    writer.WriteAttributeString("name", "ConnectionMethods");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.ConnectionMethods.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "ProxyPNMode");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", ConvertPnModeBack(_appConfiguration.PNMode));
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "HostType");
                    writer.WriteAttributeString("serializeAs", "String");
                    // The enum name is written. ConvertHostType accepts it on reading, as well as
                    // the older names CruncherApp, ProxyApp and Mixed.
                    writer.WriteElementString("value", _appConfiguration.ServerHostType.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    // PACsType is written here but OpenConfigFile has no case for it, so the saved
                    // value does not override the default on load.
                    writer.WriteAttributeString("name", "PACsType");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.PACsType.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "AstroSystemType");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", ConvertSystemTypeBack(_appConfiguration.AstroSystemType));
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "AstroSystemID");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.AstroSystemId.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "AstroCnvGroupSystemNumber");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.AstroCnvGroupSystemNumber.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "ConfirmExecuteJob");
                    writer.WriteAttributeString("serializeAs", "String");
                    // bool.ToString gives "True" or "False". Convert.ToBoolean reads either back,
                    // whatever the case.
                    writer.WriteElementString("value", _appConfiguration.NeedUserConfirmExecuteJob.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "JobPacing");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.JobPacing.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "LanguageIndex");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.LanguageIndex.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "LanguageCode");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.LanguageCode);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "RMServerIP");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.RmServerIp);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "RMServerPort");
                    writer.WriteAttributeString("serializeAs", "String");
                    // The port is written from its stored text, so whatever string was loaded or
                    // assigned is saved unchanged.
                    writer.WriteElementString("value", _appConfiguration.RmServerPort);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "OneTimePassword");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.OneTimePassword);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "IsRegisterSuccess");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.IsRegisterSuccess.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "OfflineMode");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.OfflineMode.ToString());
                    writer.WriteEndElement();

                    // OfflineMode is written twice. On reading, the second occurrence sets the
                    // same value again.
                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "OfflineMode");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.OfflineMode.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "PNName");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.PNName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "GDGName");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.GDGName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "PMName");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.PMName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "PNIndex");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.PnIndex.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "GDGIndex");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.GdgIndex.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "PMIndex");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.PmIndex.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "ConcurrentJobs");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.ConcurrentJobs.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "RollbackTimeout");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.RollbackTimeout.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "EnableRollbackTimeout");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.EnableRollbackTimeout.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "SelectedGroupUUId");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.SelectedGroupUuId);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "LogEnable");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.LogEnable.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    // SelectedAuthMethod is written here but has no case when reading; only
                    // SelectedAuthMethodIndex is read back.
                    writer.WriteAttributeString("name", "SelectedAuthMethod");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.SelectedAuthMethod);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "SelectedAuthMethodIndex");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.SelectedAuthMethodIndex.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "FwdlGdGJobRadioWaitDurationInMs");
                    writer.WriteAttributeString("serializeAs", "String");
                    // The unsigned values are written as plain digits, which Convert.ToUInt32
                    // parses back on load.
                    writer.WriteElementString("value", _appConfiguration.FwdlGdGJobRadioWaitDurationInMs.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "FwdlGdgJobRetryCount");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.FwdlGdgJobRetryCount.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "GdgHttpRequestTimeoutInSec");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.GdgHttpRequestTimeoutInSec.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "FwdlPnRadioWaitDuration");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.FwdlPnRadioWaitDuration.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "FwdlXcmpListProcessDelayTime");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.FwdlXcmpListProcessDelayTime.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "DeviceID");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.DeviceID);
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "GlobalTCPRetryAmount");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.GlobalTCPRetryAmount.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "GlobalTCPRetryTime");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.GlobalTCPRetryTime.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement("setting");
                    writer.WriteAttributeString("name", "GlobalTCPReceiveTime");
                    writer.WriteAttributeString("serializeAs", "String");
                    writer.WriteElementString("value", _appConfiguration.GlobalTCPReceiveTime.ToString());
                    writer.WriteEndElement();

                    // These three calls close, in order, the Settings-named element, userSettings
                    // and configuration. Their count must match the three opening calls above for
                    // the document to be well formed.
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    // Flush pushes buffered text into the MemoryStream. ToArray runs after the
                    // writer is disposed, and MemoryStream.ToArray still works once the stream is
                    // closed.
                    writer.Flush();
                }

                // The whole document is built in memory first and written with a single call. This
                // keeps a failing ConvertPnModeBack or ConvertSystemTypeBack from leaving a
                // half-written user.config on disk.
                File.WriteAllBytes(Path.Combine(_appConfiguration.ConfigFileFolder, "user.config"), mStream.ToArray());
            }

            try
            {
                if (IsXmlValid(Path.Combine(_appConfiguration.ConfigFileFolder, "user.config")))
                {
                    // The backup is refreshed only after the new file has parsed again, so a
                    // truncated or malformed write never replaces the last good backup. Any
                    // failure during the check or the copy is ignored, so saving still counts as
                    // done.
                    File.Copy(Path.Combine(_appConfiguration.ConfigFileFolder, "user.config"), Path.Combine(_appConfiguration.ConfigFileFolder, "user.config.backup"), true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every Settings property whose name starts with CacheThresholdLevel is collected by
        /// reflection. Reflection does not guarantee property order, which is why the caller sorts
        /// the result. Each such property must be a string, or the cast throws.
        /// </summary>
        private IEnumerable<string> GetCacheThresholdsConfig() =>
            typeof(Properties.Settings)
                .GetProperties()
                .Where(x => x.Name.StartsWith("CacheThresholdLevel"))
                .Select(x => (string)x.GetValue(_configSettings, null));
        
        /// <summary>
        /// Loads the entire document to test it. Any exception, including a missing file or denied
        /// access, counts as invalid.
        /// </summary>
        private static bool IsXmlValid(string xmlPath)
        {
            try
            {
                XmlDocument documentNew = new XmlDocument();
                // The whole file is parsed into a document only to test it. The document is
                // discarded and the caller opens the file again to read it.
                documentNew.Load(xmlPath);
                return true;
            }
            catch (Exception)
            {
                // A false result makes OpenConfigFile fall back to the backup or keep the current
                // values, and makes SaveConfigFile skip refreshing the backup.
                return false;
            }
        }
        
    }
}
