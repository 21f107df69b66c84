using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.ConfigurationGUI
{
    /// <summary>
    /// Snapshot of the configuration as it stood when the dialog opened. The two-argument
    /// constructor fills it, and CheckValueChanged compares it field by field with the live view
    /// model.
    /// </summary>
    public class Original
    {
        private bool confirmationExecuteJob;
        private bool enableRollbackTimeout;
        private ProxyMode proxyMode;
        private SystemType astroSystemType;
        private string iTMServerName;
        private string iTMServerPort;
        private string pnValue;
        private string oneTimePassword;
        private bool offlineMode;
        private int astroSystemID;
        private int astroCnvGroupSystemNumber;
        private double jobPacing;
        private string cruncherCpsPath;
        private int concurrentJobs;
        private int rollbackTimeout;
        private bool eventlogEnable;
        private int selectedAuthMethodIndex;
        private int connMethods;
        /// <summary>
        /// Starts empty rather than null. NormalizeGroupUuid treats null and empty alike, so the
        /// choice does not affect the comparison.
        /// </summary>
        private string selectedGroupUUId = string.Empty;

        public bool ConfirmationExecuteJob
        {
            get { return confirmationExecuteJob; }
            set { confirmationExecuteJob = value; }
        }

        public bool EnableRollbackTimeout
        {
            get { return enableRollbackTimeout; }
            set { enableRollbackTimeout = value; }
        }

        public ProxyMode ProxyMode
        {
            get { return proxyMode; }
            set { proxyMode = value; }
        }

        public SystemType AstroSystemType
        {
            get { return astroSystemType; }
            set { astroSystemType = value; }
        }

        public string ITMServerName
        {
            get { return iTMServerName; }
            set { iTMServerName = value; }
        }

        public string ITMServerPort
        {
            get { return iTMServerPort; }
            set { iTMServerPort = value; }
        }

        public string PNValue
        {
            get { return pnValue; }
            set { pnValue = value; }
        }

        public string OneTimePassword
        {
            get { return oneTimePassword; }
            set { oneTimePassword = value; }
        }

        public bool OfflineMode
        {
            get { return offlineMode; }
            set { offlineMode = value; }
        }

        public int AstroSystemID
        {
            get { return astroSystemID; }
            set { astroSystemID = value; }
        }

        public int AstroCnvGroupSystemNumber
        {
            get { return astroCnvGroupSystemNumber; }
            set { astroCnvGroupSystemNumber = value; }
        }

        public double JobPacing
        {
            get { return jobPacing; }
            set { jobPacing = value; }
        }

        public string CruncherCpsPath
        {
            get { return cruncherCpsPath; }
            set { cruncherCpsPath = value; }
        }

        public int ConcurrentJobs
        {
            get { return concurrentJobs; }
            set { concurrentJobs = value; }
        }

        public int RollbackTimeout
        {
            get { return rollbackTimeout; }
            set { rollbackTimeout = value; }
        }

        public string SelectedGroupUUId
        {
            get { return selectedGroupUUId; }
            set { selectedGroupUUId = value; }
        }

        public bool EventLogEnable
        {
            get { return eventlogEnable; }
            set { eventlogEnable = value; }
        }

        public int SelectedAuthMethodIndex
        {
            get { return selectedAuthMethodIndex; }
            set { selectedAuthMethodIndex = value; }
        }

        public int ConnMethods
        {
            get { return connMethods; }
            set { connMethods = value; }
        }

        /// <summary>
        /// These three are auto-properties, unlike the field-backed ones above. Only the
        /// two-argument constructor sets them.
        /// </summary>
        public int PNIndex { get; set; }

        public string GDGValue { get; set; }

        public string PMValue { get; set; }

        /// <summary>
        /// PNValue, PMValue and GDGValue are read from the view model, and connMethods is derived
        /// from its four enabled flags. Every other value comes from the saved AppConfiguration, so
        /// the snapshot reflects both the stored settings and the view model's initial choices.
        /// </summary>
        public Original(AppConfigViewModel appConfig, AppConfiguration appConfiguration)
        {
            confirmationExecuteJob = appConfiguration.NeedUserConfirmExecuteJob;
            iTMServerName = appConfiguration.RmServerIp;
            iTMServerPort = appConfiguration.RmServerPort;
            pnValue = appConfig.PNValue;
            astroSystemType = appConfiguration.AstroSystemType;
            astroSystemID = appConfiguration.AstroSystemId;
            astroCnvGroupSystemNumber = appConfiguration.AstroCnvGroupSystemNumber;
            jobPacing = appConfiguration.JobPacing;
            cruncherCpsPath = appConfiguration.CruncherCpsPath;
            concurrentJobs = appConfiguration.ConcurrentJobs;
            rollbackTimeout = appConfiguration.RollbackTimeout;
            enableRollbackTimeout = appConfiguration.EnableRollbackTimeout;
            SelectedGroupUUId = appConfiguration.SelectedGroupUuId;

            EventLogEnable = appConfiguration.LogEnable;
            selectedAuthMethodIndex = appConfiguration.SelectedAuthMethodIndex;

            // Stored as the same bitmask that CheckValueChanged rebuilds, so the two can be
            // compared as one integer.
            connMethods = GetConnMethods(appConfig);

            oneTimePassword = appConfiguration.OneTimePassword;
            offlineMode = appConfiguration.OfflineMode;

            PNIndex = appConfiguration.PnIndex;
            PMValue = appConfig.PMValue;
            GDGValue = appConfig.GDGValue;
        }

        /// <summary>
        /// Sets only the confirmation flag. The other fields keep their defaults (null strings,
        /// zero numbers, false flags and an empty group UUID), so CheckValueChanged on such an
        /// instance compares the view model against those defaults.
        /// </summary>
        public Original(bool confirmationExecuteJob)
        {
            this.confirmationExecuteJob = confirmationExecuteJob;
        }

        /// <summary>
        /// Builds an integer mask by passing ret by reference to
        /// ConfigUtilities.EnableConnectionMethod once for each enabled method. It starts at 0, so
        /// with no method enabled the result is 0. Enabling Wired and WiFi yields the combination
        /// of just those two.
        /// </summary>
        private int GetConnMethods(AppConfigViewModel appConfig)
        {
            var ret = 0;

            if (appConfig.WiredEnabled)
                ConfigUtilities.EnableConnectionMethod(ConnectionMethod.Wired, ref ret);
            if (appConfig.OtapEnabled)
                ConfigUtilities.EnableConnectionMethod(ConnectionMethod.Otap, ref ret);
            if (appConfig.WiFiEnabled)
                ConfigUtilities.EnableConnectionMethod(ConnectionMethod.WiFi, ref ret);
            if (appConfig.BTEnabled)
                ConfigUtilities.EnableConnectionMethod(ConnectionMethod.Bluetooth, ref ret);

            return ret;
        }

        /// <summary>
        /// Checks fields in a fixed order and returns true at the first difference, so later fields
        /// are not examined once one differs. It returns false only when every field matches.
        /// </summary>
        public bool CheckValueChanged(AppConfigViewModel appConfig)
        {
            if (connMethods != GetConnMethods(appConfig))
                return true;
            if (iTMServerName != appConfig.ITMServerName)
                return true;
            if (iTMServerPort != appConfig.ITMServerPort)
                return true;
            // The PN value is compared as the GDG and PM values are: its index alone misses a
            // choice at the saved index, such as None while user.config keeps index 0.
            if (pnValue != appConfig.PNValue)
                return true;
            // Only the live value is trimmed, so trailing spaces typed in the box alone do not
            // count as a change. OneTimePassword on the view model must not be null here.
            if (oneTimePassword != appConfig.OneTimePassword.Trim())
                return true;
            if (offlineMode != appConfig.OfflineMode)
                return true;
            if (astroSystemType != appConfig.AstroSystemType)
                return true;
            if (astroSystemID != appConfig.AstroSystemID)
                return true;
            if (astroCnvGroupSystemNumber != appConfig.AstroCnvGroupSystemNumber)
                return true;
            // The snapshot's double is truncated toward zero before comparing, so a stored 2.9 is
            // compared as 2.
            if ((int)jobPacing != appConfig.JobPacing)
                return true;
            if (cruncherCpsPath != appConfig.CruncherCpsPath)
                return true;
            if (concurrentJobs != appConfig.ConcurrentJobs)
                return true;
            if (rollbackTimeout != appConfig.RollbackTimeout)
                return true;
            if (enableRollbackTimeout != appConfig.EnableRollbackTimeout)
                return true;
            // Null, empty and the default UUID all normalise to an empty string, so moving between
            // them is not reported as a change.
            if (NormalizeGroupUuid(selectedGroupUUId) != NormalizeGroupUuid(appConfig.SelectedGroupUUId))
                return true;
            if (EventLogEnable != appConfig.LogEnable)
                return true;
            if (selectedAuthMethodIndex != appConfig.SelectedAuthMethodIndex)
                return true;
            // The index is still compared in addition to PNValue. A change to either one counts.
            if (PNIndex != appConfig.PNIndex)
                return true;
            if (GDGValue != appConfig.GDGValue)
                return true;
            if (PMValue != appConfig.PMValue)
                return true;

            return false;
        }

        /// <summary>
        /// Stands for "no group selected" in NormalizeGroupUuid.
        /// </summary>
        private static readonly string DefaultGroupUuid = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// Returns an empty string for null, empty or the default constant, and returns any other
        /// string unchanged.
        /// </summary>
        private static string NormalizeGroupUuid(string uuid)
        {
            if (string.IsNullOrEmpty(uuid) || uuid == DefaultGroupUuid)
            {
                return string.Empty;
            }
            else
            {
                return uuid;
            }
        }
    }

    /// <summary>
    /// Binding source for the splash window. Each setter raises PropertyChanged only when the value
    /// actually changes and IsLoading is false.
    /// </summary>
    public class LoadingInfo : ViewModelBase
    {
        private string _status;
        private int _progress;
        private string _version;
        private string _copyright = string.Empty;

        /// <summary>
        /// Picks the status text and the version prefix from the host type. For any other host type
        /// both stay null, and _version becomes just productVersion, because concatenating null
        /// with a string yields the string.
        /// </summary>
        public LoadingInfo(ServerHostType type, string productVersion)
        {
            if (type == ServerHostType.DpMonitor)
            {
                _status = JPDP_Resources.RMDeviceMontior.Loading_StartDPMonitor;
                _version = JPDP_Resources.RMDeviceMontior.Loading_SplashVersion;
            }
            else if (type == ServerHostType.JPConfig)
            {
                _status = JPDP_Resources.RMDeviceMontior.Loading_StartJPConfig;
                _version = JPDP_Resources.RMDeviceMontior.Loading_SplashVersion;
            }
            _version = _version + productVersion;
            _copyright = VersionUtility.GetCurrentCopyright();
            _progress = 0;
        }

        public LoadingInfo(ServerHostType type, string productVersion, string copyright)
        {
            if (type == ServerHostType.DpMonitor)
            {
                _status = JPDP_Resources.RMDeviceMontior.Loading_StartDPMonitor;
                _version = JPDP_Resources.RMDeviceMontior.Loading_SplashVersion;
            }
            else if (type == ServerHostType.JPConfig)
            {
                _status = JPDP_Resources.RMDeviceMontior.Loading_StartJPConfig;
                _version = JPDP_Resources.RMDeviceMontior.Loading_SplashVersion;
            }
            _version = _version + productVersion;
            Copyright = copyright ?? "";
            _progress = 0;
        }

        public string Status
        {
            get { return _status; }
            set
            {
                // While IsLoading is true the new value is stored but no notification is raised,
                // so bound controls keep showing the old text.
                if (value != _status)
                {
                    _status = value;
                    if (!IsLoading)
                        OnPropertyChanged("Status");
                }
            }
        }

        public int Progress
        {
            get { return _progress; }
            set
            {
                if (value != _progress)
                {
                    _progress = value;
                    if (!IsLoading)
                        OnPropertyChanged("Progress");
                }
            }
        }

        public string Version
        {
            get { return _version; }
            set
            {
                if (value != _version)
                {
                    _version = value;
                    if (!IsLoading)
                        OnPropertyChanged("Version");
                }
            }
        }

        public string Copyright
        {
            get { return _copyright; }
            set
            {
                if (value != _copyright)
                {
                    _copyright = value;
                    if (!IsLoading)
                        OnPropertyChanged("Copyright");
                }
            }
        }

        /// <summary>
        /// Suppresses PropertyChanged in all four setters while true. It defaults to false.
        /// </summary>
        public bool IsLoading { get; set; }
    }

    /// <summary>
    /// Static wrapper around the one splash window. Every method does nothing when SplashScreen is
    /// null. Calls made from another thread are sent with a synchronous Dispatcher.Invoke, so they
    /// return only after the UI thread has run them.
    /// </summary>
    public static class SplashScreenHelper
    {
        /// <summary>
        /// Must be assigned before any other member has an effect. Close sets it back to null.
        /// </summary>
        public static SplashWindow SplashScreen { get; set; }

        public static void Show()
        {
            if (SplashScreen == null)
                return;
            if (!SplashScreen.Dispatcher.CheckAccess())
            {
                SplashScreen.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() =>
                {
                    SplashScreen.Show();
                }));
            }
            else
            {
                SplashScreen.Show();
            }
        }

        public static void Hide()
        {
            if (SplashScreen == null)
                return;
            if (!SplashScreen.Dispatcher.CheckAccess())
            {
                SplashScreen.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() =>
                {
                    SplashScreen.Hide();
                }));
            }
            else
            {
                SplashScreen.Hide();
            }
        }

        public static void Active()
        {
            if (SplashScreen == null)
                return;
            if (!SplashScreen.Dispatcher.CheckAccess())
            {
                SplashScreen.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() =>
                {
                    SplashScreen.Activate();
                }));
            }
            else
            {
                SplashScreen.Activate();
            }
        }

        public static void Close()
        {
            if (SplashScreen == null)
                return;

            // Visibility is read on the UI thread. If the splash is visible, the calling thread
            // waits 3000 ms (the same figure as SplashWindow.SHOW_TIME) before closing. Called
            // from the UI thread, this sleep freezes the window.
            if (SplashScreen.Dispatcher.Invoke(() => SplashScreen.Visibility == System.Windows.Visibility.Visible))
            {
                System.Threading.Thread.Sleep(3000);
            }

            if (!SplashScreen.Dispatcher.CheckAccess())
            {
                SplashScreen.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() =>
                {
                    SplashScreen.Close();
                    // Cleared inside the dispatched call, so every later helper call becomes a
                    // no-op.
                    SplashScreen = null;
                }));
            }
            else
            {
                SplashScreen.Close();
                SplashScreen = null;
            }
        }

        public static void StopProgressIndicator()
        {
            if (SplashScreen == null)
                return;
            if (!SplashScreen.Dispatcher.CheckAccess())
            {
                SplashScreen.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() =>
                {
                    SplashScreen.ProgressIndicator.Stop();
                }));
            }
            else
            {
                SplashScreen.ProgressIndicator.Stop();
            }
        }

        public static void StartProgressIndicator()
        {
            if (SplashScreen == null)
                return;
            if (!SplashScreen.Dispatcher.CheckAccess())
            {
                SplashScreen.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() =>
                {
                    SplashScreen.ProgressIndicator.Start();
                }));
            }
            else
            {
                SplashScreen.ProgressIndicator.Start();
            }
        }

        public static void ShowStatus(string status)
        {
            if (SplashScreen == null)
                return;
            if (!SplashScreen.Dispatcher.CheckAccess())
            {
                SplashScreen.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() =>
                {
                    SplashScreen.LoadingInfo.Status = status;
                    // Only the cross-thread path advances progress, by 33 per call, so three calls
                    // reach 99. A call on the UI thread updates the status text alone.
                    SplashScreen.LoadingInfo.Progress += 33;
                }));
                // An empty action at ApplicationIdle priority blocks until the dispatcher has
                // finished higher-priority work such as rendering, so the new status is drawn
                // before ShowStatus returns.
                SplashScreen.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new System.Action(() => { }));
            }
            else
            {
                SplashScreen.LoadingInfo.Status = status;
            }
        }
    }
}
