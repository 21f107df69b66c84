/*
 * Holds the configuration window's settings between AppConfiguration and the window. Read fills
 * the backing fields straight from AppConfiguration and builds the gateway name list from the
 * device service, so SetPNService has to come first for the service's gateways to be offered.
 * Edits go through property setters, which raise a change notice only when the value really
 * changes. Write copies the properties back, merges the connection check boxes into the stored bit
 * mask, and saves through ConfigFileManager. The gateway drop-down items are built once, on first
 * access, from the names gathered by Read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.JPDP_Resources;
using Pritatro.Common.ProxyCore;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Executor.CommonUtility;

namespace Pritatro.Common.ConfigurationGUI
{
    /// <summary>
    /// The settings shown by the configuration window. Read copies them out of AppConfiguration;
    /// Write copies them back and saves user.config through ConfigFileManager. No field holds a
    /// WPF type, so the model also loads where WPF is missing (Mono) and can be driven without
    /// the window.
    /// </summary>
    public class AppConfigViewModel : ViewModelBase
    {
        /// <summary>
        /// The authentication methods by index, as AppConfiguration.SelectedAuthMethod names them.
        /// </summary>
        private static readonly List<string> AuthMethodNames = new List<string> { "Certificate", "Windows", "One-Time Password" };

        /// <summary>
        /// Memory one concurrent job is reckoned to take, for the low-memory warning.
        /// </summary>
        private const long MemoryPerJobBytes = 256L * 1024 * 1024;

        /// <summary>
        /// The bits Write clears and then sets again from the four check boxes; any other bit in
        /// the stored ConnectionMethods mask passes through a save unchanged.
        /// </summary>
        private const ConnectionMethod WindowConnectionMethods =
            ConnectionMethod.Wired | ConnectionMethod.Otap | ConnectionMethod.WiFi | ConnectionMethod.Bluetooth;

        private readonly OfflineJobsManager _offlineJobsManager;
        private readonly ConfigFileManager _fileManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;
        private IDeviceService _pnService;
        /// <summary>
        /// The language code as Read found it, the baseline LanguageSelectionChanged compares
        /// against.
        /// </summary>
        private string _readLanguageCode;
        /// <summary>
        /// Names from the last Read, NONE first. CreateGatewayItems and IndexOf both use this list,
        /// so item positions and the PN, GDG and PM indexes refer to the same entries.
        /// </summary>
        private List<string> _gatewayNames = new List<string>();
        /// <summary>
        /// Cached on first access to PNItems, GDGItems or PMItems; a later Read changes
        /// _gatewayNames but does not rebuild these lists.
        /// </summary>
        private IList _pnItems;
        private IList _gdgItems;
        private IList _pmItems;
        private object _sButton;

        private string _infoMessage;
        private string _itmServerName;
        private string _itmServerPort;
        /// <summary>
        /// Starts empty, and both Read and the setter turn null into empty, so Write can call Trim
        /// without a null check.
        /// </summary>
        private string _oneTimePassword = string.Empty;
        private int _selectedAuthMethodIndex;
        private bool _confirmationExecuteJob;
        private bool _offlineMode;
        private string _cruncherCpsPath;
        private string _pnValue;
        private string _gdgValue;
        private string _pmValue;
        private string _deviceId;
        private bool _wiredEnabled;
        private bool _otapEnabled;
        private bool _wiFiEnabled;
        private bool _btEnabled;
        private SystemType _astroSystemType;
        private int _astroSystemId;
        private int _astroCnvGroupSystemNumber;
        private int _concurrentJobs;
        private int _jobPacing;
        private int _rollbackTimeout;
        private bool _enableRollbackTimeout;
        private string _selectedGroupUuid;
        private List<Group> _groups = new List<Group>();
        private string _languageCode;
        private bool _isTestConnectionProcessing;
        private bool _isPNTestConnectionProcessing;
        /// <summary>
        /// Both address flags start as valid, so no error state is shown until a test sets them.
        /// </summary>
        private bool _isTestRMServerAddressValid = true;
        private bool _isTestPNServerAddressValid = true;
        private bool _isOKButtonAvailable = true;

        /// <summary>
        /// The view is the window that shows the model; the model needs nothing from it, and its
        /// type is left open so that the model loads without WPF.
        /// </summary>
        public AppConfigViewModel(bool isRelease, object view, OfflineJobsManager offlineJobsManager,
                                  ConfigFileManager fileManager, AppConfiguration appConfiguration, ICommonLog logger)
        {
            IsRelease = isRelease;
            _offlineJobsManager = offlineJobsManager;
            _fileManager = fileManager;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        #region Read and write

        /// <summary>
        /// The device service lists the gateways (PN, GDG, PM) the window offers.
        /// </summary>
        public void SetPNService(IDeviceService pnService)
        {
            // Without a service, ReadGatewayNames offers only NONE and the three configured names.
            _pnService = pnService;
        }

        /// <summary>
        /// Assigns fields rather than properties, so no change notices are raised and the
        /// gateway-name setters do not run; the stored PN, GDG and PM indexes are taken as they
        /// are, not recomputed from the names.
        /// </summary>
        public void Read()
        {
            AppConfiguration c = _appConfiguration;
            _itmServerName = c.RmServerIp;
            _itmServerPort = c.RmServerPort;
            _oneTimePassword = c.OneTimePassword ?? string.Empty;
            _selectedAuthMethodIndex = c.SelectedAuthMethodIndex;
            IsRegisterSuccess = c.IsRegisterSuccess;
            _confirmationExecuteJob = c.NeedUserConfirmExecuteJob;
            _offlineMode = c.OfflineMode;
            _cruncherCpsPath = c.CruncherCpsPath;
            _deviceId = c.DeviceID;
            ProxyPNMode = c.PNMode;

            // A box is ticked when its bit is present in the stored mask, as
            // ConfigUtilities.IsConnTypeComptible decides.
            _wiredEnabled = ConfigUtilities.IsConnTypeComptible(c.ConnectionMethods, (int)ConnectionMethod.Wired);
            _otapEnabled = ConfigUtilities.IsConnTypeComptible(c.ConnectionMethods, (int)ConnectionMethod.Otap);
            _wiFiEnabled = ConfigUtilities.IsConnTypeComptible(c.ConnectionMethods, (int)ConnectionMethod.WiFi);
            _btEnabled = ConfigUtilities.IsConnTypeComptible(c.ConnectionMethods, (int)ConnectionMethod.Bluetooth);

            _astroSystemType = c.AstroSystemType;
            _astroSystemId = c.AstroSystemId;
            _astroCnvGroupSystemNumber = c.AstroCnvGroupSystemNumber;
            _concurrentJobs = c.ConcurrentJobs;
            _jobPacing = c.JobPacing;
            _rollbackTimeout = c.RollbackTimeout;
            _enableRollbackTimeout = c.EnableRollbackTimeout;
            _selectedGroupUuid = c.SelectedGroupUuId;
            LogEnable = c.LogEnable;

            _pnValue = c.PNName;
            _gdgValue = c.GDGName;
            _pmValue = c.PMName;
            PNIndex = c.PnIndex;
            GDGIndex = c.GdgIndex;
            PMIndex = c.PmIndex;
            // Built after the three names are read, so a configured gateway is offered even when
            // the device service does not list it.
            _gatewayNames = ReadGatewayNames(_pnValue, _gdgValue, _pmValue);

            // GuiLanguageSelection picks from the installed languages using the stored code and
            // index; its choice becomes both the current code and the baseline for
            // LanguageSelectionChanged.
            var languages = new GuiLanguageSelection(c.PACsType.ToString(), c.LanguageCode, c.LanguageIndex);
            LocalizedLanguages = languages.GetInstalledLanguages();
            _languageCode = languages.SelectedLangCode;
            _readLanguageCode = _languageCode;
        }

        /// <summary>
        /// Copies the edited values into AppConfiguration and saves user.config. The connection
        /// bits the window does not show are kept.
        /// </summary>
        public void Write()
        {
            AppConfiguration c = _appConfiguration;
            c.RmServerIp = ITMServerName;
            c.RmServerPort = ITMServerPort;
            // OneTimePassword is never null here, so Trim only strips surrounding white space
            // before storing.
            c.OneTimePassword = OneTimePassword.Trim();
            c.SelectedAuthMethodIndex = SelectedAuthMethodIndex;
            c.IsRegisterSuccess = IsRegisterSuccess;
            c.NeedUserConfirmExecuteJob = ConfirmationExecuteJob;
            c.OfflineMode = OfflineMode;
            c.CruncherCpsPath = CruncherCpsPath;
            c.DeviceID = DeviceID;

            // Example: the stored mask holds Wired plus some bit X outside the four, and only WiFi
            // is ticked. methods starts as X, the WiFi branch adds WiFi, and X|WiFi is stored.
            int methods = c.ConnectionMethods & ~(int)WindowConnectionMethods;
            if (WiredEnabled)
                ConfigUtilities.EnableConnectionMethod(ConnectionMethod.Wired, ref methods);
            if (OtapEnabled)
                ConfigUtilities.EnableConnectionMethod(ConnectionMethod.Otap, ref methods);
            if (WiFiEnabled)
                ConfigUtilities.EnableConnectionMethod(ConnectionMethod.WiFi, ref methods);
            if (BTEnabled)
                ConfigUtilities.EnableConnectionMethod(ConnectionMethod.Bluetooth, ref methods);
            c.ConnectionMethods = methods;
            // The proxy PN mode is saved only with OTAP enabled; otherwise None is stored, while
            // ProxyPNMode itself keeps its value.
            c.PNMode = OtapEnabled ? ProxyPNMode : PNMode.None;

            c.PNName = PNValue;
            c.GDGName = GDGValue;
            c.PMName = PMValue;
            c.PnIndex = PNIndex;
            c.GdgIndex = GDGIndex;
            c.PmIndex = PMIndex;

            c.AstroSystemType = AstroSystemType;
            c.AstroSystemId = AstroSystemID;
            c.AstroCnvGroupSystemNumber = AstroCnvGroupSystemNumber;
            c.ConcurrentJobs = ConcurrentJobs;
            c.JobPacing = JobPacing;
            c.RollbackTimeout = RollbackTimeout;
            c.EnableRollbackTimeout = EnableRollbackTimeout;
            c.SelectedGroupUuId = SelectedGroupUUId;
            c.LogEnable = LogEnable;

            c.LanguageCode = LanguageCode;
            // The index is the code's position among the dictionary's values. Example: values en,
            // de, fr with LanguageCode de give 1; an unknown code gives -1, which Math.Max turns
            // into 0.
            c.LanguageIndex = Math.Max(0, LocalizedLanguages.Values.ToList().IndexOf(LanguageCode));

            // All fields are set before saving, so if the save throws, AppConfiguration already
            // holds the new values and the log line is skipped.
            _fileManager.SaveConfigFile();
            _logger.Loging("Settings saved to " + c.ConfigFileFolder, LogLevel.Info);
        }

        /// <summary>
        /// While offline jobs are downloaded they can only be programmed over the cable, so then
        /// only the wired connection may be enabled.
        /// </summary>
        public bool Valid_OfflineProgrammingAndConnectionType()
        {
            // Without a manager or a downloaded offline job, any combination of connection methods
            // passes.
            if (_offlineJobsManager == null || !_offlineJobsManager.HasDownloadedOfflineJob())
            {
                return true;
            }
            // Example: Wired alone gives true; Wired with OTAP gives false; no method ticked also
            // gives false.
            return WiredEnabled && !OtapEnabled && !WiFiEnabled && !BTEnabled;
        }

        /// <summary>
        /// Takes the groups loaded from the management server; null (a failed load) leaves an
        /// empty list. The chosen group stays chosen.
        /// </summary>
        public void OnGroupsListLoaded(List<Group> groups)
        {
            // The setter compares List references, so a new list always raises Groups;
            // SelectedGroupUUId is left untouched even if its group is missing from the new list.
            Groups = groups ?? new List<Group>();
        }

        /// <summary>
        /// The gateways the device service lists, after the NONE placeholder at index 0; the
        /// configured names are offered even when the store does not list them.
        /// </summary>
        private List<string> ReadGatewayNames(params string[] configured)
        {
            var names = new List<string>();
            if (_pnService != null)
            {
                try
                {
                    // Only the Name of each listed server is used.
                    names.AddRange(_pnService.ListPNServers().Select(s => s.Name));
                }
                catch (Exception ex)
                {
                    // A failed listing is logged as a warning, and the configured names are still
                    // offered.
                    _logger.Loging("Listing the gateways failed: " + ex.Message, LogLevel.Warning);
                }
            }
            // Empty names and extra NONE entries are dropped, duplicates removed. Example: the
            // service lists A and B, the configured names are B, empty and NONE; the result holds
            // NONE, A and B once each.
            return new[] { RMDeviceMontior.NONE }.Concat(names.Concat(configured).Where(n => !string.IsNullOrEmpty(n) && n != RMDeviceMontior.NONE)).Distinct().ToList();
        }

        /// <summary>
        /// The drop-down items of one gateway box (ComboBoxItems, as its selection handler expects).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IList CreateGatewayItems()
        {
            // Each call makes new items, so every one of the three boxes gets its own ComboBoxItem
            // objects.
            var items = new List<ComboBoxItem>();
            foreach (string name in _gatewayNames)
            {
                items.Add(new ComboBoxItem { Content = name });
            }
            return items;
        }

        #endregion

        #region Host

        public bool IsRelease { get; }

        /// <summary>
        /// Read live from AppConfiguration on each get; Read and Write do not copy it.
        /// </summary>
        public ServerHostType HostType => _appConfiguration.ServerHostType;

        public PACType PACsType => _appConfiguration.PACsType;

        public string SettingHeader => _appConfiguration.ExecutorName;

        public Dictionary<string, string> LocalizedLanguages { get; private set; } = new Dictionary<string, string>();

        public string InfoMessage
        {
            get { return _infoMessage; }
            set { Set(ref _infoMessage, value, nameof(InfoMessage)); }
        }

        #endregion

        #region Management server

        public string ITMServerName
        {
            get { return _itmServerName; }
            set { Set(ref _itmServerName, value, nameof(ITMServerName)); }
        }

        public string ITMServerPort
        {
            get { return _itmServerPort; }
            set { Set(ref _itmServerPort, value, nameof(ITMServerPort)); }
        }

        /// <summary>
        /// Returns the shared static list, so the order of the entries is the order
        /// SelectedAuthMethodIndex refers to.
        /// </summary>
        public List<string> AuthMethods => AuthMethodNames;

        public int SelectedAuthMethodIndex
        {
            get { return _selectedAuthMethodIndex; }
            set { Set(ref _selectedAuthMethodIndex, value, nameof(SelectedAuthMethodIndex)); }
        }

        /// <summary>
        /// The method name the server accessor expects; an unknown index is Certificate.
        /// </summary>
        public string SelectedAuthMethod =>
            SelectedAuthMethodIndex > 0 && SelectedAuthMethodIndex < AuthMethodNames.Count
                ? AuthMethodNames[SelectedAuthMethodIndex]
                : AuthMethodNames[0];

        public string OneTimePassword
        {
            get { return _oneTimePassword; }
            set { Set(ref _oneTimePassword, value ?? string.Empty, nameof(OneTimePassword)); }
        }

        /// <summary>
        /// Plain property: Read and Write copy it, but changing it raises no notice.
        /// </summary>
        public bool IsRegisterSuccess { get; set; }

        public List<Group> Groups
        {
            get { return _groups; }
            // Only OnGroupsListLoaded replaces the list.
            private set { Set(ref _groups, value, nameof(Groups)); }
        }

        public string SelectedGroupUUId
        {
            get { return _selectedGroupUuid; }
            set { Set(ref _selectedGroupUuid, value, nameof(SelectedGroupUUId)); }
        }

        public bool IsTestConnetionProcessing
        {
            get { return _isTestConnectionProcessing; }
            set { Set(ref _isTestConnectionProcessing, value, nameof(IsTestConnetionProcessing)); }
        }

        public bool IsTestRMServerAddressValid
        {
            get { return _isTestRMServerAddressValid; }
            set { Set(ref _isTestRMServerAddressValid, value, nameof(IsTestRMServerAddressValid)); }
        }

        #endregion

        #region Connections and gateways

        public bool WiredEnabled
        {
            get { return _wiredEnabled; }
            set { Set(ref _wiredEnabled, value, nameof(WiredEnabled)); }
        }

        public bool OtapEnabled
        {
            get { return _otapEnabled; }
            set { Set(ref _otapEnabled, value, nameof(OtapEnabled)); }
        }

        public bool WiFiEnabled
        {
            get { return _wiFiEnabled; }
            set { Set(ref _wiFiEnabled, value, nameof(WiFiEnabled)); }
        }

        public bool BTEnabled
        {
            get { return _btEnabled; }
            set { Set(ref _btEnabled, value, nameof(BTEnabled)); }
        }

        /// <summary>
        /// True when all four boxes are cleared.
        /// </summary>
        public bool HasNoEnabledConnectionMethods => !(WiredEnabled || OtapEnabled || WiFiEnabled || BTEnabled);

        /// <summary>
        /// ASTRO radios are programmed over one connection method at a time.
        /// </summary>
        public bool IsAstroMultiConnectionMethodSelected =>
            PACsType == PACType.ASTRO && new[] { WiredEnabled, OtapEnabled, WiFiEnabled, BTEnabled }.Count(e => e) > 1;

        /// <summary>
        /// No change notice; Write stores it only while OTAP is enabled.
        /// </summary>
        public PNMode ProxyPNMode { get; set; }

        public string DeviceID
        {
            get { return _deviceId; }
            set { Set(ref _deviceId, value, nameof(DeviceID)); }
        }

        /// <summary>
        /// Each box's list is built on its first get and then reused.
        /// </summary>
        public IList PNItems => _pnItems ?? (_pnItems = CreateGatewayItems());

        public IList GDGItems => _gdgItems ?? (_gdgItems = CreateGatewayItems());

        public IList PMItems => _pmItems ?? (_pmItems = CreateGatewayItems());

        /// <summary>
        /// The chosen gateway names; choosing one also sets its index in the list.
        /// </summary>
        public string PNValue
        {
            get { return _pnValue; }
            // The index is looked up before the value is stored. Example: names NONE, A, B with
            // PNIndex 1; setting B gives index 2, while setting Z, not in the list, keeps 2 and
            // PNValue becomes Z.
            set { PNIndex = IndexOf(value, PNIndex); Set(ref _pnValue, value, nameof(PNValue)); }
        }

        public string GDGValue
        {
            get { return _gdgValue; }
            set { GDGIndex = IndexOf(value, GDGIndex); Set(ref _gdgValue, value, nameof(GDGValue)); }
        }

        public string PMValue
        {
            get { return _pmValue; }
            set { PMIndex = IndexOf(value, PMIndex); Set(ref _pmValue, value, nameof(PMValue)); }
        }

        /// <summary>
        /// The three indexes raise no notices; besides Read, only the value setters change them.
        /// </summary>
        public int PNIndex { get; set; }

        public int GDGIndex { get; set; }

        public int PMIndex { get; set; }

        /// <summary>
        /// The test button pressed and the gateway name it tests.
        /// </summary>
        public Button SButton
        {
            get { return (Button)_sButton; }
            set { _sButton = value; }
        }

        public string SValue { get; set; }

        public bool IsPNTestConnetionProcessing
        {
            get { return _isPNTestConnectionProcessing; }
            set { Set(ref _isPNTestConnectionProcessing, value, nameof(IsPNTestConnetionProcessing)); }
        }

        public bool IsTestPNServerAddressValid
        {
            get { return _isTestPNServerAddressValid; }
            set { Set(ref _isTestPNServerAddressValid, value, nameof(IsTestPNServerAddressValid)); }
        }

        private int IndexOf(string name, int current)
        {
            // List.IndexOf uses the default string equality: exact and case-sensitive.
            int index = _gatewayNames.IndexOf(name);
            return index < 0 ? current : index;
        }

        #endregion

        #region ASTRO system

        /// <summary>
        /// Builds a new array of every SystemType value on each get.
        /// </summary>
        public Array AstroSystemTypes => Enum.GetValues(typeof(SystemType));

        public SystemType AstroSystemType
        {
            get { return _astroSystemType; }
            set { Set(ref _astroSystemType, value, nameof(AstroSystemType)); }
        }

        public int AstroSystemID
        {
            get { return _astroSystemId; }
            set { Set(ref _astroSystemId, value, nameof(AstroSystemID)); }
        }

        public int AstroCnvGroupSystemNumber
        {
            get { return _astroCnvGroupSystemNumber; }
            set { Set(ref _astroCnvGroupSystemNumber, value, nameof(AstroCnvGroupSystemNumber)); }
        }

        #endregion

        #region Jobs

        public int ConcurrentJobs
        {
            get { return _concurrentJobs; }
            set { Set(ref _concurrentJobs, value, nameof(ConcurrentJobs)); }
        }

        public bool ConfirmationExecuteJob
        {
            get { return _confirmationExecuteJob; }
            set { Set(ref _confirmationExecuteJob, value, nameof(ConfirmationExecuteJob)); }
        }

        public int JobPacing
        {
            get { return _jobPacing; }
            set { Set(ref _jobPacing, value, nameof(JobPacing)); }
        }

        public int RollbackTimeout
        {
            get { return _rollbackTimeout; }
            set { Set(ref _rollbackTimeout, value, nameof(RollbackTimeout)); }
        }

        public bool EnableRollbackTimeout
        {
            get { return _enableRollbackTimeout; }
            set { Set(ref _enableRollbackTimeout, value, nameof(EnableRollbackTimeout)); }
        }

        public string CruncherCpsPath
        {
            get { return _cruncherCpsPath; }
            set { Set(ref _cruncherCpsPath, value, nameof(CruncherCpsPath)); }
        }

        public bool OfflineMode
        {
            get { return _offlineMode; }
            set { Set(ref _offlineMode, value, nameof(OfflineMode)); }
        }

        public bool LogEnable { get; set; }

        /// <summary>
        /// How many jobs fit the physical memory; int.MaxValue when it cannot be read.
        /// </summary>
        public int SuggestedMaxConcurrentJobsForPhysicalMemory
        {
            get
            {
                // Each get runs the WMI query again, and so does each IsLowMemoryWarning check.
                long memory = ReadPhysicalMemory();
                // Example: 8 GiB (8589934592 bytes) divided by 256 MiB gives 32 jobs; under 256
                // MiB the quotient is 0, raised to 1; unreadable memory gives int.MaxValue, so the
                // warning stays off.
                return memory <= 0 ? int.MaxValue : (int)Math.Max(1, Math.Min(int.MaxValue, memory / MemoryPerJobBytes));
            }
        }

        /// <summary>
        /// With unreadable memory the limit is int.MaxValue, so the warning is off.
        /// </summary>
        public bool IsLowMemoryWarning => ConcurrentJobs > SuggestedMaxConcurrentJobsForPhysicalMemory;

        /// <summary>
        /// Total physical memory from WMI (Windows); 0 when it cannot be read.
        /// </summary>
        private long ReadPhysicalMemory()
        {
            try
            {
                // Only the first result returned by the query is read.
                using (var searcher = new ManagementObjectSearcher("SELECT TotalPhysicalMemory FROM Win32_ComputerSystem"))
                {
                    foreach (ManagementBaseObject system in searcher.Get())
                    {
                        return Convert.ToInt64(system["TotalPhysicalMemory"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a platform without WMI support, is logged at Debug level
                // and gives 0, which the caller treats as unknown.
                _logger.Loging("The physical memory cannot be read: " + ex.Message, LogLevel.Debug);
            }
            return 0;
        }

        #endregion

        #region Language and buttons

        public string LanguageCode
        {
            get { return _languageCode; }
            set { Set(ref _languageCode, value, nameof(LanguageCode)); }
        }

        /// <summary>
        /// Compares against the code Read found, so switching to another language and back gives
        /// false again.
        /// </summary>
        public bool LanguageSelectionChanged => LanguageCode != _readLanguageCode;

        public bool IsOKButtonAvailable
        {
            get { return _isOKButtonAvailable; }
            set { Set(ref _isOKButtonAvailable, value, nameof(IsOKButtonAvailable)); }
        }

        #endregion

        /// <summary>
        /// Notifies only when the default comparer sees a difference: strings are compared by
        /// value, lists by reference.
        /// </summary>
        private void Set<TValue>(ref TValue field, TValue value, string propertyName)
        {
            if (!EqualityComparer<TValue>.Default.Equals(field, value))
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }
    }
}
