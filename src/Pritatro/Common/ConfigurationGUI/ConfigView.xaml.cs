/*
 * Runs the settings window for the job processor (RadioManager host) and the device programmer
 * (DataProgrammer host). The constructor builds an AppConfigViewModel, reads settings into it,
 * applies the configured culture, snapshots the values in an Original, binds the view model and
 * starts loading radio groups for the current host type. Saving passes a chain of checks, writes
 * the settings and, when the snapshot reports a change, offers to restart the matching Windows
 * service; closing the window by any path ends the process. Connection tests and group loading run
 * off the UI thread and post their results back through Dispatcher.BeginInvoke. DataProgrammer
 * group loading shares _getGroupStatus and _latestGroups between a fetch thread and a
 * label-animating thread, which hands the final state to SetLoadingTextMethod.
 */
using AcpUI.Help;
using Microsoft.Win32;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CommonUtility;
using Pritatro.Common.Communication;
using CommonUtil = Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.ConfigurationGUI.Services;
using Pritatro.Common.ConfigurationGUI.UserControl;
using Pritatro.Common.CustomException;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.JPDP_Resources;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.ProxyCore;
using Pritatro.CommonCPS.RadioManagement.CommonControls;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Executor.CommonUtility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Pritatro.Common.ConfigurationGUI
{
    public partial class ConfigView : Window
    {
        #region Private Members.

        #region AppConfigValue Members
        /// <summary>
        /// Returned through ConfigValue; SaveSettings fills its NeedConfirm for the DataProgrammer
        /// host.
        /// </summary>
        private readonly AppConfigValue _configValue = new AppConfigValue();
        #endregion

        /// <summary>
        /// These three strings are compared with the clicked button's Name in
        /// testPNConnectionButton_Click and GDGPM_backWorker_RunWorkerCompleted, so they must match
        /// the button names set in the markup.
        /// </summary>
        private const string PN = "astroPnTestConnBtn";
        private const string GDG = "astroGroupDataGatewayTestConnBtn";
        private const string PM = "astroProvisioningManagerTestConnBtn";

        /// <summary>
        /// Assigned only for the DataProgrammer host; for any other host it stays null, and the PN,
        /// GDG and PM connection checks rely on it.
        /// </summary>
        private readonly IDeviceService _pnService;
        private readonly AppConfigViewModel _appConfig;
        private readonly Dictionary<string, string> _localizedLanguages;
        private readonly string _tempHelpPath;
        /// <summary>
        /// A new value per window; it travels with the confirmation-setting change so the service
        /// can tell which session sent it.
        /// </summary>
        private readonly Guid _sessionId = Guid.NewGuid();
        /// <summary>
        /// Snapshot of the loaded values, built once in SetDataContext; SaveSettings compares it
        /// with the view model to decide whether a service restart is needed, and
        /// ConfirmationSettingChange and ResetAuthMethodToOTP update single fields of it.
        /// </summary>
        private Original _original;
        /// <summary>
        /// Both thread references are kept so ReInit_TheStatusOf_GettingGroups can abort a group
        /// load that is still running when a new connection test starts.
        /// </summary>
        private Thread _gettingGroupsThread;
        private Thread _displayLoadingTextThread;
        /// <summary>
        /// Written by the fetch thread and read on the UI thread once loading ends; a failed fetch
        /// does not overwrite it, so it keeps the previous result, or null before any success.
        /// </summary>
        private List<Group> _latestGroups;
        /// <summary>
        /// Starts at Success rather than InProgress so the first TryGetGroupListFromServer call is
        /// not turned away by its in-progress guard.
        /// </summary>
        private GetGroupNamesStatus _getGroupStatus = GetGroupNamesStatus.Success;
        /// <summary>
        /// Stays null until TryGetGroupListFromServer runs; DisplayLoadingTextMethod skips every UI
        /// update while it is null.
        /// </summary>
        private SetLoadingTextDelegate _setLoadingTextHandler = null;
        private ShowDialogAsynDelegate _showDialogHandler = null;
        private readonly IConfigServerAccessor _configServerAccessor;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        #endregion

        #region Constructor

        /// <summary>
        /// dpDeviceService may be left out only for hosts other than DataProgrammer, because that
        /// branch calls StartService on it unchecked.
        /// </summary>
        public ConfigView(bool isRelease, OfflineJobsManager offlineJobsManager, IConfigServerAccessor configServerAccessor,
                          ConfigFileManager fileManager, AppConfiguration appConfiguration, ICommonLog logger, DPDeviceService dpDeviceService = null)
        {
            _configServerAccessor = configServerAccessor;
            _appConfiguration = appConfiguration;
            _logger = logger;
            // The view model takes this window and the shared managers, and it must exist before
            // the host-specific service is attached and before Read loads the stored values.
            _appConfig = new AppConfigViewModel(isRelease, this, offlineJobsManager, fileManager, appConfiguration, logger);
            if (appConfiguration.ServerHostType == ServerHostType.DataProgrammer)
            {
                // The device service is started and handed to the view model before Read, so the
                // values read for this host can use it.
                dpDeviceService.StartService(CommonUtil.ProductFamily.DAP);
                _pnService = dpDeviceService;
                _appConfig.SetPNService(_pnService);
            }
            // Read runs before the culture is applied, so any text it produces uses the culture
            // the thread had at start.
            _appConfig.Read();

            try
            {
                // GetCultureInfo throws CultureNotFoundException, an ArgumentException, for an
                // unknown code; the catch below shows the message and construction goes on with
                // the previous culture.
                CultureInfo culture = CultureInfo.GetCultureInfo(appConfiguration.LanguageCode);
                // Setting the process defaults as well as the current thread means threads started
                // later, such as the group and connection-test workers, format and look up
                // resources in the same culture.
                CultureInfo.DefaultThreadCurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentUICulture = culture;
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
                // The two resource classes keep their own Culture, so they are set explicitly;
                // strings shown by this window come from RMDeviceMontior.
                RMDeviceMontior.Culture = culture;
                Pritatro.CommonCPS.ResourceRepository.Resources.Culture = culture;
            }
            catch (ArgumentException e)
            {
                _appConfig.InfoMessage = e.Message;
                Common.ShowWarning(_appConfig.InfoMessage);
            }

            _tempHelpPath = AppDomain.CurrentDomain.BaseDirectory + @"Help\" +
                            appConfiguration.LanguageCode + @"\FlashHelp\RMDeviceProgrammer.htm";
            if (!File.Exists(_tempHelpPath))
            {
                _tempHelpPath = AppDomain.CurrentDomain.BaseDirectory + @"Help\en\FlashHelp\RMDeviceProgrammer.htm";
            }
            // The splash is shown before InitializeComponent so it is visible while the window is
            // built; ShowSplashWindow does nothing for hosts other than RadioManager.
            ShowSplashWindow();

            InitializeComponent();
            // The RadioManager host puts a version title in the header, while the DataProgrammer
            // host gets its own icon from the application resources.
            if (_appConfig.HostType != ServerHostType.DataProgrammer)
            {
                SettingTitle.Text = VersionUtility.GetCurrentTitle(_appConfig.SettingHeader, _logger);
            }
            else
            {
                Icon = new BitmapImage(new Uri("pack://application:,,,/Images/rm-dp.ico"));
            }

            // The layout follows the culture's text direction, so a right-to-left language such as
            // Arabic mirrors the whole window.
            this.FlowDirection = RMDeviceMontior.Culture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            // SetDataContext may close the window on failure, but the constructor still goes on to
            // fill languages and start group loading.
            SetDataContext(_appConfig);

            // Keys are the display names listed in the language combo and values are the culture
            // codes stored in settings; combLanguage_SelectionChanged maps back from key to code.
            _localizedLanguages = _appConfig.LocalizedLanguages;
            foreach (string key in _localizedLanguages.Keys)
            {
                // The check skips names already in the combo, such as items added in markup.
                if (!combLanguage.Items.Contains(key))
                {
                    combLanguage.Items.Add(key);
                }
            }
            // DataProgrammer loads groups on two dedicated threads with a progress label;
            // RadioManager fetches them once on the thread pool with no status display.
            if (_appConfig.HostType == ServerHostType.DataProgrammer)
            {
                TryGetGroupListFromServer();
            }
            else if (_appConfig.HostType == ServerHostType.RadioManager)
            {
                Task.Factory.StartNew(FillRadioGroupsFromRMServer);
            }
            // Closing the splash here does not wait for group loading, which carries on in the
            // background.
            SplashScreenHelper.Close();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the first PritatroRM*.exe.config in the current working directory, not the
        /// application base directory. It throws when there is none, and is read only to build the
        /// access-denied message.
        /// </summary>
        public string FilePath
        {
            get
            {
                // Only the first match is returned when several config files fit the pattern;
                // their order is whatever Directory.GetFiles gives.
                string[] fileNames = Directory.GetFiles(Directory.GetCurrentDirectory(), "PritatroRM*.exe.config", SearchOption.TopDirectoryOnly);
                if (fileNames.Length == 0)
                {
                    throw new InvalidOperationException(RMDeviceMontior.ConfigFileNotFound);
                }
                return fileNames[0];
            }
        }

        public AppConfigValue ConfigValue
        {
            get
            {
                return _configValue;
            }
        }

        /// <summary>
        /// Set only when SetDataContext fails and closes the window during construction.
        /// </summary>
        public bool IsClosed { get; private set; }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Binding happens after the snapshot is taken, so Original holds the values exactly as
        /// Read left them.
        /// </summary>
        private void SetDataContext(AppConfigViewModel appConfig)
        {
            try
            {
                SetOriginalValue(appConfig);
                DataContext = appConfig;
                SetWindowHeight();
            }
            catch (Exception ex)
            {
                // When an inner exception exists its message is shown first, then the outer one,
                // separated by a line break.
                if (ex.InnerException != null)
                {
                    appConfig.InfoMessage = ex.InnerException.Message + "\r\n" + ex.Message;
                }
                else
                {
                    appConfig.InfoMessage = ex.Message;
                }
                Common.ShowWarning(appConfig.InfoMessage);
                // Closing from inside the constructor raises Closed, and Window_Closed then ends
                // the process.
                IsClosed = true;
                Close();
            }
        }

        #region SetOriginalValue
        private void SetOriginalValue(AppConfigViewModel appConfig)
        {
            _original = new Original(appConfig, _appConfiguration);
        }
        #endregion

        #region SetWindowHeight
        /// <summary>
        /// Only release builds resize the window: 130 for RadioManager and 220 for DataProgrammer;
        /// other host types and non-release builds keep the height from the markup.
        /// </summary>
        private void SetWindowHeight()
        {
            if (_appConfig.IsRelease)
            {
                switch (_appConfig.HostType)
                {
                    case ServerHostType.RadioManager:
                        Height = 130;
                        break;
                    case ServerHostType.DataProgrammer:
                        Height = 220;
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// The argument arrives as object and is unboxed to bool, so callers must pass a boxed
        /// bool.
        /// </summary>
        private void ConfirmationSettingChange(object needConfirm)
        {
            try
            {
                // The new choice is sent to the service with this window's session id, then the
                // snapshot takes its confirmation value from
                // _appConfiguration.NeedUserConfirmExecuteJob.
                GuiWcfAccessor<IGuiWcfContract>.Instance.ConfirmationSettingChanged((bool)needConfirm, _sessionId);
                _original.ConfirmationExecuteJob = _appConfiguration.NeedUserConfirmExecuteJob;
                // The shared accessor instance is disposed after the one call; any exception from
                // this sequence is swallowed so saving goes on.
                GuiWcfAccessor<IGuiWcfContract>.Instance.Dispose();
            }
            catch (Exception)
            {
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveSettings(sender, e);
        }

        /// <summary>
        /// showRestartConfirmation set to false skips the restart prompt and restarts the service
        /// as if the user had answered Yes.
        /// </summary>
        private void SaveSettings(object sender, RoutedEventArgs e, bool showRestartConfirmation = true)
        {
            // The checks below run in order and each one except the low-memory and language ones
            // stops the save, leaving the window open with a warning.
            try
            {
                // Check and confirm if user wants to save while total size of jobs id'l exceed available physical memory
                if(!_appConfig.Valid_OfflineProgrammingAndConnectionType())
                {
                    _appConfig.InfoMessage = RMDeviceMontior.OffP_Msg_ConnectionTypeShallbeWiredOnlyIfHasPendingOffJob;
                    Common.ShowWarning(_appConfig.InfoMessage);
                    return;
                }
                else if (_appConfig.IsLowMemoryWarning)
                {
                    // The suggested limit is formatted into the warning; answering No stops the
                    // save, answering Yes carries on.
                    _appConfig.InfoMessage = RMDeviceMontior.LowMemoryWarning + Environment.NewLine + string.Format(CultureInfo.CurrentCulture, RMDeviceMontior.SuggestionMessage, _appConfig.SuggestedMaxConcurrentJobsForPhysicalMemory);
                    if(!Common.ShowWarning(_appConfig.InfoMessage, System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        return;
                    }
                }
                // Validation errors on the server name or port boxes block saving even when the
                // view model holds an older valid value.
                if (Validation.GetHasError(txtITMServerPort) || Validation.GetHasError(txtITMServerName))
                {
                    _appConfig.InfoMessage = RMDeviceMontior.InvalidAddress;
                    Common.ShowWarning(_appConfig.InfoMessage);
                    return;
                }
                if (_appConfig.HasNoEnabledConnectionMethods)
                {
                    _appConfig.InfoMessage = RMDeviceMontior.NoConnectionsEnabled;
                    Common.ShowWarning(_appConfig.InfoMessage);
                    return;
                }
                if (_appConfig.IsAstroMultiConnectionMethodSelected)
                {
                    _appConfig.InfoMessage = RMDeviceMontior.AstroMultiConnectionsEnabled;
                    Common.ShowWarning(_appConfig.InfoMessage);
                    return;
                }
                // A language change only warns, because the new culture is read in the constructor
                // and takes effect on the next start; the save still goes on.
                if (_appConfig.LanguageSelectionChanged)
                {
                    _appConfig.InfoMessage = RMDeviceMontior.LanguageSettingChanged;
                    Common.ShowWarning(_appConfig.InfoMessage);
                }
                // On the DataProgrammer host the job-confirmation choice is pushed to the running
                // service right away, whether or not a restart follows.
                if (_appConfiguration.ServerHostType == ServerHostType.DataProgrammer)
                {
                    if (!_appConfig.ConfirmationExecuteJob == _original.ConfirmationExecuteJob)
                    {
                        _configValue.NeedConfirm = null;
                    }
                    else
                    {
                        _configValue.NeedConfirm = !_appConfig.ConfirmationExecuteJob;
                    }
                    ConfirmationSettingChange(_appConfig.ConfirmationExecuteJob);
                }
                // only restart Proxy service when value Changed
                if (_original.CheckValueChanged(_appConfig))
                {
                    // Defaults to Yes so that a save that skips the prompt still restarts the
                    // service.
                    MessageBoxResult result = MessageBoxResult.Yes;
                    if (showRestartConfirmation)
                    {
                        result = MessageBox.Show(RMDeviceMontior.RestartConfirmMsg,
                            RMDeviceMontior.WarningTitle, MessageBoxButton.YesNo, MessageBoxImage.Question);                        
                    }                

                    // Settings are written before the answer is checked, so answering No still
                    // saves them, only without restarting the service.
                    _appConfig.Write();

                    if (result == MessageBoxResult.Yes)
                    {
                        // restart the service to allow the new configuration to take effect
                        Cursor cursor = Mouse.OverrideCursor;

                        try
                        {
                            // The cursor found on entry is restored in finally, whether the
                            // restart succeeds, times out or throws.
                            Mouse.OverrideCursor = Cursors.Wait;

                            // RadioManager restarts a service with a fixed name; DataProgrammer
                            // uses the proxy service display name from the configuration.
                            string serviceName = _appConfig.HostType == ServerHostType.RadioManager
                                ? "Pritatro RM Job Processor"
                                : _appConfiguration.GetProxyServiceDisplayName;

                            // A missing service only produces a warning; the settings are already
                            // written and the window still closes below.
                            if (!ServiceOperation.ServiceExisted(serviceName))
                            {
                                _appConfig.InfoMessage = (_appConfig.HostType == ServerHostType.DataProgrammer)
                                    ? RMDeviceMontior.NotFindRMDeviceProgrammerService + " " +
                                      _appConfiguration.GetProxyServiceDisplayName
                                    : RMDeviceMontior.NotFindRMJobRMJobProcessorService;
                                Common.ShowWarning(_appConfig.InfoMessage);
                            }
                            else
                            {
                                ServiceOperation.ReStart(serviceName, _appConfiguration);
                                _appConfig.InfoMessage = RMDeviceMontior.RestartServiceSuccess;
                                Common.ShowMessage(_appConfig.InfoMessage, RMDeviceMontior.Successful);
                            }
                        }
                        catch (System.ServiceProcess.TimeoutException)
                        {
                            // A restart timeout shows a host-specific message rather than the
                            // exception text.
                            _appConfig.InfoMessage = (_appConfig.HostType == ServerHostType.DataProgrammer)
                                ? RMDeviceMontior.RestartProxyServiceTimeOut
                                : RMDeviceMontior.RestartCruncherServiceTimeOut;
                            Common.ShowWarning(_appConfig.InfoMessage);
                        }
                        catch (Exception ex)
                        {
                            // Only the innermost message is shown when there is one, for example a
                            // Win32 error wrapped by the service controller.
                            _appConfig.InfoMessage = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                            Common.ShowWarning(_appConfig.InfoMessage);
                        }
                        finally
                        {
                            Mouse.OverrideCursor = cursor;
                        }
                    }
                }
                else
                {
                    // Without changes the settings are still written, but no restart is offered.
                    _appConfig.Write();
                }
                // Reached after every path that wrote settings, including failed restarts; closing
                // ends the process through Window_Closed.
                Close();
            }
            catch (UnauthorizedAccessException)
            {
                // An access-denied write shows the config file path found by FilePath.
                _appConfig.InfoMessage = RMDeviceMontior.AccessDeny + "\n\n" + FilePath;
                Common.ShowWarning(_appConfig.InfoMessage);
            }
            catch (Exception ex)
            {
                _appConfig.InfoMessage = ex.Message;
                Common.ShowWarning(_appConfig.InfoMessage);
            }
        }

        private void btnBrowser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string selectedPath = _appConfig.CruncherCpsPath;
                Common.CpsPathSelect(ref selectedPath);
                _appConfig.CruncherCpsPath = selectedPath;
            }
            catch (Exception ex)
            {
                _appConfig.InfoMessage = ex.Message;
                Common.ShowWarning(_appConfig.InfoMessage);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Every close, from Cancel, Save or a failed bind, ends the whole process with code 0,
            // which also stops the background group and splash threads.
            Environment.Exit(0);
        }

        #region TestConnection
        //test the connection to RM Server
        private void btnTestConnection_Click(object sender, RoutedEventArgs e)
        {
            // Runs the test on the thread pool so the UI stays responsive; all UI changes from it
            // are posted back through the Dispatcher.
            Task.Factory.StartNew(TestConnectionMethod);
        }

        /// <summary>
        /// Matches Common.ShowMessage so dialogs can be posted to the UI thread with
        /// Dispatcher.BeginInvoke.
        /// </summary>
        private delegate void ShowDialogAsynDelegate(string message, string caption);

        /// <summary>
        /// Whatever the outcome, the finally block posts TestConnectionDoneMethod with the success
        /// flag, so the button is always restored and an early return counts as failure.
        /// </summary>
        private void TestConnectionMethod()
        {
            bool connectSucess = false;
            try
            {
                // Posted first so the button shows the connecting text and any running group load
                // is stopped before the ping starts.
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(TestConnectionStart));
                _showDialogHandler = Common.ShowMessage;
                PingResultEnum result = PingResultEnum.Failed;

                IGuiWcfAccessor currentConnection;
                string connectFailedString;
                // The RadioManager host pings through the executor GUI contract and the
                // DataProgrammer host through the GUI WCF contract, each with its own failure
                // text.
                if (_appConfig.HostType == ServerHostType.RadioManager)
                {
                    currentConnection = GuiWcfAccessor<IExecutorGUIOperation>.Instance;
                    connectFailedString = RMDeviceMontior.ConnectJPServiceFailed;
                }
                else
                {
                    currentConnection = GuiWcfAccessor<IGuiWcfContract>.Instance;
                    connectFailedString = RMDeviceMontior.ConnectDPServiceFailed;
                }

                // In offline mode no ping is sent; the finally block still reports failure, which
                // on DataProgrammer marks group loading as failed.
                if (_appConfig.OfflineMode)
                {
                    _appConfig.InfoMessage = RMDeviceMontior.OfflineModeActive;
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
                    return;
                }

                if (!currentConnection.IsConnected)
                {
                    _appConfig.InfoMessage = connectFailedString;
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
                    return;
                }

                // The one-time password is trimmed before use, the same as in the group fetch.
                result = currentConnection.PingRmServer(_appConfig.ITMServerName, _appConfig.ITMServerPort, _appConfig.OneTimePassword.Trim(), true, _appConfig.SelectedAuthMethod, _appConfig.CruncherCpsPath);

                if (result == PingResultEnum.Success)
                {
                    connectSucess = true;

                    // After a successful registration by one-time password the view model switches
                    // to auth method index 0 and stores the literal "REGISTERED" in place of the
                    // password; ResetAuthMethodToOTP checks for that value.
                    if (_appConfig.SelectedAuthMethod.Equals("One-Time Password"))
                    {
                        _appConfig.IsRegisterSuccess = true;
                        _appConfig.SelectedAuthMethodIndex = 0;
                        _appConfig.OneTimePassword = "REGISTERED";
                    }

                    _appConfig.InfoMessage = RMDeviceMontior.ConnectionInfoSuccess;
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);

                }
                else if (result == PingResultEnum.Failed || result == PingResultEnum.AuthenticationFail)
                {
                    // An authentication failure also undoes a stored registration so the user can
                    // enter a new one-time password.
                    if (result == PingResultEnum.AuthenticationFail)
                    {
                        ResetAuthMethodToOTP();
                    }

                    // Line breaks in the resource text are replaced by spaces so the message fits
                    // on one line.
                    _appConfig.InfoMessage = RMDeviceMontior.FailedToConnectToRMServer.Replace(Environment.NewLine, " ");
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
                }
                else if (result == PingResultEnum.VersionIncompatible)
                {
                    _appConfig.InfoMessage = RMDeviceMontior.TESTCONNECTION_SERVER_CLIENT_VERSION_INCOMPATIBLE;
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
                }
                else if (result == PingResultEnum.CertificateTypeNotConfigured)
                {
                    _appConfig.InfoMessage = Pritatro.CommonCPS.ResourceRepository.Resources.ConfiguredCertificateTypeNotFound;
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
                }
                else if (result == PingResultEnum.InvalidAppConfigCertificatesSection)
                {
                    _appConfig.InfoMessage = Pritatro.CommonCPS.ResourceRepository.Resources.InvalidAppConfigCertificatesSection;
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
                }
                else if (result == PingResultEnum.AmbiguousCertificatesFound)
                {
                    _appConfig.InfoMessage = Pritatro.CommonCPS.ResourceRepository.Resources.AmbiguousCertificatesFound;
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
                }
                
            }
            catch (CommonException ex)
            {
                // A CommonException adds its own message under the generic failure text; any other
                // exception shows only the generic text.
                _appConfig.InfoMessage = RMDeviceMontior.ConnectionInfoFail + "\r\n" + ex.Message;
                Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
            }
            catch (Exception)
            {
                _appConfig.InfoMessage = RMDeviceMontior.ConnectionInfoFail;
                Dispatcher.BeginInvoke(DispatcherPriority.Background, _showDialogHandler, _appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
            }
            finally
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action<object>(TestConnectionDoneMethod), connectSucess);
            }
        }

        /// <summary>
        /// Runs on worker threads as well as the UI thread, and touches only view-model and
        /// snapshot values. The password is cleared only when it holds the "REGISTERED" marker;
        /// clearing the snapshot too keeps it equal to the view model, and index 2 selects the
        /// one-time-password entry.
        /// </summary>
        private void ResetAuthMethodToOTP()
        {
            _appConfig.IsRegisterSuccess = false;
            if (_appConfig.OneTimePassword.Equals("REGISTERED"))
            {
                _appConfig.OneTimePassword = "";
                _original.OneTimePassword = "";
                _appConfig.SelectedAuthMethodIndex = 2;
            }
        }

        private void TestConnectionStart()
        {
            btnTestConnection.Content = RMDeviceMontior.Connecting;
            // Setting the processing flag lets bindings on the view model react while the ping
            // runs.
            _appConfig.IsTestConnetionProcessing = true;
            //Test connection should re-initial the status of getting groups
            ReInit_TheStatusOf_GettingGroups();
        }

        /// <summary>
        /// Reloading groups follows only a successful ping; on failure the DataProgrammer host
        /// shows the failed-groups text in red and re-enables the group combo.
        /// </summary>
        private void TestConnectionDoneMethod(object _ConnectSuccess)
        {
            btnTestConnection.Content = RMDeviceMontior.TestConnection;
            _appConfig.IsTestConnetionProcessing = false;
            if ((bool)_ConnectSuccess)
            {
                if (_appConfiguration.ServerHostType == ServerHostType.DataProgrammer)
                {
                    TryGetGroupListFromServer();
                }
                else if (_appConfig.HostType == ServerHostType.RadioManager)
                {
                    Task.Factory.StartNew(FillRadioGroupsFromRMServer);
                }
            }
            else
            {
                if (_appConfiguration.ServerHostType == ServerHostType.DataProgrammer)
                {
                    SetLoadingTextMethod(RMDeviceMontior.FailedGetGroups, GetGroupNamesStatus.Failed);
                }
            }
        }

        /// <summary>
        /// Aborts are needed because a fetch started earlier would otherwise keep running and later
        /// overwrite _latestGroups and _getGroupStatus. The status is reset to NotStarted so the
        /// next TryGetGroupListFromServer call is not turned away as in progress.
        /// </summary>
        private void ReInit_TheStatusOf_GettingGroups()
        {
            if (_gettingGroupsThread != null)
            {
                _gettingGroupsThread.Abort();
                _getGroupStatus = GetGroupNamesStatus.NotStarted;
            }
            if (_displayLoadingTextThread != null)
            {
                _displayLoadingTextThread.Abort();
                // Clearing the label with NotStarted also disables the group combo until a new
                // load finishes.
                SetLoadingTextMethod(string.Empty, GetGroupNamesStatus.NotStarted);
            }
        }

        #endregion TestConnection

        #region Data Programmer
        /// <summary>
        /// Resets the combo and every item except index 0 to normal style; each item must be a
        /// ComboBoxItem or the cast throws. The two handlers below follow the same steps.
        /// </summary>
        private void cmbPNName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            cmb.FontStyle = FontStyles.Normal;
            cmb.FontWeight = FontWeights.Normal;
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                //0 is the Placeholder
                if (i != 0)
                {
                    ((ComboBoxItem)(cmb.Items[i])).FontStyle = FontStyles.Normal;
                    ((ComboBoxItem)(cmb.Items[i])).FontWeight = FontWeights.Normal;
                }
            }
        }
        
        private void cmbGroupDataGateway_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            cmb.FontStyle = FontStyles.Normal;
            cmb.FontWeight = FontWeights.Normal;
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                //0 is the Placeholder
                if (i != 0)
                {
                    ((ComboBoxItem)(cmb.Items[i])).FontStyle = FontStyles.Normal;
                    ((ComboBoxItem)(cmb.Items[i])).FontWeight = FontWeights.Normal;
                }
            }
        }

        private void cmbProvisioningManager_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            cmb.FontStyle = FontStyles.Normal;
            cmb.FontWeight = FontWeights.Normal;
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                //0 is the Placeholder
                if (i != 0)
                {
                    ((ComboBoxItem)(cmb.Items[i])).FontStyle = FontStyles.Normal;
                    ((ComboBoxItem)(cmb.Items[i])).FontWeight = FontWeights.Normal;
                }
            }
        }

        /// <summary>
        /// The confirmation is asked before the try block; answering No leaves offline mode
        /// unchanged.
        /// </summary>
        private void btnWorkOffline_Click(object sender, RoutedEventArgs e)
        {
            //Ask user for confirmation if values other than Offline mode need to be saved,
            bool doChange = Common.ShowWarning(RMDeviceMontior.OfflineMode_SwitchWarning, System.Windows.Forms.MessageBoxButtons.YesNo);

            try
            {
                if (doChange)
                {
                    // Switching is refused while any job is running on the service.
                    if(GuiWcfAccessor<IGuiWcfContract>.Instance.AtLeastOneJobIsRunning())
                    {
                        Common.ShowError(RMDeviceMontior.OfflineMode_JobRunning);
                    }
                    else
                    {
                        // The toggled value is saved through the normal save path, which may
                        // restart the service and then closes the window.
                        _appConfig.OfflineMode = !_appConfig.OfflineMode;
                        SaveSettings(sender, e);
                    }
                }
            }
            catch (CommunicationException ex)
            {
                // Only communication failures with the service are logged and shown here;
                // SaveSettings reports its own errors.
                _logger.Loging("Failed to change Offline Mode. " + ex.Message, LogLevel.Error);
                Common.ShowError(ex.Message);
            }
        }

        #endregion Data Programmer

        private void combLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selectedLanguage = combLanguage.SelectedItem.ToString();
            // An unknown or empty language map falls back to English, "en".
            if ((_localizedLanguages != null) && _localizedLanguages.Count > 0 &&
                _localizedLanguages.ContainsKey(selectedLanguage))
            {
                _appConfig.LanguageCode = _localizedLanguages[selectedLanguage];
            }
            else
            {
                _appConfig.LanguageCode = "en";
            }
        }

        private void F1HelpCommandCanExcute(object sender, CanExecuteRoutedEventArgs e)
        {
            // F1 help is available only when the help page chosen in the constructor exists.
            e.CanExecute = File.Exists(_tempHelpPath);
        }

        private void F1HelpCommandExcuteHandler(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Errors while showing help are ignored so F1 cannot end the settings window.
                Utility.DisplayCPSHelp(_tempHelpPath, Title, Icon);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns at once for hosts other than DataProgrammer, and while a load is in progress, so
        /// repeated calls do not start extra fetch threads.
        /// </summary>
        private void TryGetGroupListFromServer()
        {
            if (_appConfig.HostType != ServerHostType.DataProgrammer)
            {
                return;
            }
            if (_getGroupStatus == GetGroupNamesStatus.InProgress)
            {
                return;
            }

            // The status is set to InProgress on the UI thread before either thread starts, so the
            // display loop always sees a running load at first; if the fetch has already ended, it
            // skips the loop and posts the final text.
            _getGroupStatus = GetGroupNamesStatus.InProgress;
            groupsTreeCombo.IsEnabled = false;
            txtLoading.IsEnabled = true;
            txtLoading.Foreground = System.Windows.Media.Brushes.Black;
            txtLoading.Text = RMDeviceMontior.GetingGroups;

            //get group list by using a new thread
            _gettingGroupsThread = new Thread(FillRadioGroupsFromRMServer);
            _gettingGroupsThread.Name = "GettingGroupsFromRMServer";
            // Both threads are background threads, so they never keep the process alive after the
            // window closes.
            _gettingGroupsThread.IsBackground = true;
            _gettingGroupsThread.Start();

            // The handler is set before the display thread starts, because that thread does
            // nothing visible while it is null.
            _setLoadingTextHandler = SetLoadingTextMethod;

            //display loading text by using a new thread
            _displayLoadingTextThread = new Thread(DisplayLoadingTextMethod);
            _displayLoadingTextThread.Name = "DisplayLoadingText";
            _displayLoadingTextThread.IsBackground = true;
            _displayLoadingTextThread.Start();

        }

        #region Private Methods

        private delegate void SetLoadingTextDelegate(string text, GetGroupNamesStatus status);

        /// <summary>
        /// Must run on the UI thread; callers on other threads post it through the Dispatcher.
        /// </summary>
        private void SetLoadingTextMethod(string text, GetGroupNamesStatus currentStatus)
        {
            txtLoading.Text = text;
            // NotStarted leaves the combo disabled and returns before the colour or group list is
            // touched.
            if (currentStatus == GetGroupNamesStatus.NotStarted)
            {
                groupsTreeCombo.IsEnabled = false;
                return;
            }
            // Failed and Success both unlock the combo and pass _latestGroups to the view model,
            // so after a failed fetch the combo shows the previous result, or null before any
            // success.
            if (currentStatus == GetGroupNamesStatus.Failed || currentStatus == GetGroupNamesStatus.Success)
            {
                groupsTreeCombo.IsEnabled = true;
                txtLoading.IsEnabled = false;

                // the datasource of groupsTreeCombo need treated before binding to groupsTreeCombo
                _appConfig.OnGroupsListLoaded(_latestGroups);
            }
            // Failure shows red text and success shows green; InProgress keeps the black set in
            // TryGetGroupListFromServer.
            if (currentStatus == GetGroupNamesStatus.Failed)
            {
                txtLoading.Foreground = System.Windows.Media.Brushes.Red;
                return;
            }
            if (currentStatus == GetGroupNamesStatus.Success)
            {
                txtLoading.Foreground = System.Windows.Media.Brushes.Green;
            }
        }

        // must run it in a new thread
        private void FillRadioGroupsFromRMServer()
        {
            // Runs off the UI thread, on a dedicated thread for DataProgrammer or a pool task for
            // RadioManager, and reports only through _latestGroups and _getGroupStatus.
            try
            {
                // get group list from server
                _latestGroups = _configServerAccessor.GetRadioGroupsFromServer(_appConfig.ITMServerName, _appConfig.ITMServerPort, _appConfig.OneTimePassword.Trim(), 
                                                        _appConfig.SelectedAuthMethod);

                // A non-null result with the one-time-password method counts as a registration,
                // marked the same way as a successful test ping.
                if (_appConfig.SelectedAuthMethod.Equals("One-Time Password") && _latestGroups != null)
                {
                    _appConfig.IsRegisterSuccess = true;
                    _appConfig.SelectedAuthMethodIndex = 0;
                    _appConfig.OneTimePassword = "REGISTERED";
                }

                // Setting the status last means the display thread sees Success only after
                // _latestGroups holds the new list.
                _getGroupStatus = GetGroupNamesStatus.Success;
            }
            catch (Exception ex)
            {
                // Only the two error codes checked here undo a stored registration; every other
                // failure only marks the load as failed.
                if (ex is CommonException && (((CommonException)ex).ErrorCode == OperationResultValue.OLD_AUTH_KEYF_AND_OTP
                    || ((CommonException)ex).ErrorCode == OperationResultValue.OLD_AUTH_KEYF_AND_NEW_AUTH_KEYF))
                {
                    ResetAuthMethodToOTP();
                }
                _getGroupStatus = GetGroupNamesStatus.Failed;
            }
        }

        /// <summary>
        /// Polls the shared status every half second until it leaves InProgress, then posts the
        /// final text with its status.
        /// </summary>
        private void DisplayLoadingTextMethod()
        {
            // display loading text
            string currentText = string.Empty;
            // The tick count picks how many dots follow the base text: count % 6 gives 0 to 5, so
            // the fourth tick, count 3, shows three dots, and the seventh wraps back to none.
            int count = 0;
            while (_getGroupStatus == GetGroupNamesStatus.InProgress)
            {
                // The first label change comes after a half-second wait, so a quick fetch may go
                // straight to the final text.
                Thread.Sleep(500);
                switch (count % 6)
                {
                    case 0:
                        {
                            currentText = RMDeviceMontior.GetingGroups;
                            break;
                        }
                    case 1:
                        {
                            currentText = RMDeviceMontior.GetingGroups + ".";
                            break;
                        }
                    case 2:
                        {
                            currentText = RMDeviceMontior.GetingGroups + "..";
                            break;
                        }
                    case 3:
                        {
                            currentText = RMDeviceMontior.GetingGroups + "...";
                            break;
                        }
                    case 4:
                        {
                            currentText = RMDeviceMontior.GetingGroups + "....";
                            break;
                        }
                    case 5:
                        {
                            currentText = RMDeviceMontior.GetingGroups + ".....";
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                // While the handler is null nothing is posted, but the loop still runs until the
                // status changes.
                if (_setLoadingTextHandler != null)
                {
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, _setLoadingTextHandler,
                                                    currentText, GetGroupNamesStatus.InProgress);
                }
                count++;
            }
            // Without a handler no final text is posted either.
            if (_setLoadingTextHandler == null)
            {
                return;
            }
            // NotStarted, set after an abort, posts nothing, leaving the cleared label from
            // ReInit_TheStatusOf_GettingGroups.
            if (_getGroupStatus == GetGroupNamesStatus.Success)
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, _setLoadingTextHandler, RMDeviceMontior.SuccessGetGroup, _getGroupStatus);
                return;
            }
            if (_getGroupStatus == GetGroupNamesStatus.Failed)
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, _setLoadingTextHandler, RMDeviceMontior.FailedGetGroups, _getGroupStatus);
            }
        }
        /// <summary>
        /// Mouse-down on any part of the window that does not handle the event itself starts a
        /// drag.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // ConfigView is a no-border window, so move by left key mouse within the whole UI area
            this.DragMove();
        }

        #endregion Private Methods

        /// <summary>
        /// The server address counts as valid only while the name, port and device ID boxes are all
        /// free of errors, and the OK button follows the same rule.
        /// </summary>
        private void txtRMServerAddress_Error(object sender, ValidationErrorEventArgs e)
        {
            if (Validation.GetHasError(txtITMServerName) || Validation.GetHasError(txtITMServerPort) 
                || Validation.GetHasError(txtDeviceID))
            {
                _appConfig.IsTestRMServerAddressValid = false;
                _appConfig.IsOKButtonAvailable = false;
            }
            else
            {
                _appConfig.IsTestRMServerAddressValid = true;
                if (Validation.GetHasError(txtDeviceID))
                {
                    _appConfig.IsOKButtonAvailable = false;
                }
                else
                {
                    _appConfig.IsOKButtonAvailable = true;
                }
            }
        }

        /// <summary>
        /// The PN address validity depends only on the device ID box, but OK still needs all three
        /// boxes free of errors; for example a bad port with a good device ID gives a valid PN
        /// address and a disabled OK.
        /// </summary>
        private void txtPCRPNAddress_Error(object sender, ValidationErrorEventArgs e)
        {
            if (Validation.GetHasError(txtDeviceID))
            {
                _appConfig.IsOKButtonAvailable = false;
                _appConfig.IsTestPNServerAddressValid = false;
            }
            else
            {
                _appConfig.IsTestPNServerAddressValid = true;
                if (Validation.GetHasError(txtITMServerName) ||
                     Validation.GetHasError(txtITMServerPort) || Validation.GetHasError(txtDeviceID))
                {
                    _appConfig.IsOKButtonAvailable = false;
                }
                else
                {
                    _appConfig.IsOKButtonAvailable = true;
                }
            }
        }

        /// <summary>
        /// The clicked button is stored on the view model so the completion step can restore the
        /// right one. PN tests run on a BackgroundWorker, whose completion comes back on the UI
        /// thread when it is created there; GDG and PM checks run on the UI thread and block the
        /// window until they return.
        /// </summary>
        private void testPNConnectionButton_Click(object sender, RoutedEventArgs e)
        {
            _appConfig.SButton = (Button)sender;
            // Names that match none of the three constants do nothing after SButton is stored.
            switch (_appConfig.SButton.Name)
            {
                case PN:
                    _appConfig.SValue = _appConfig.PNValue;
                    astroPnTestConnBtn.Content = RMDeviceMontior.Connecting;
                    astroPnTestConnBtn.IsEnabled = false;
                    _appConfig.IsPNTestConnetionProcessing = true;
                    using (BackgroundWorker backWorker = new BackgroundWorker())
                    {
                        backWorker.DoWork += backWorker_DoWork;
                        backWorker.RunWorkerCompleted += backWorker_RunWorkerCompleted;
                        backWorker.RunWorkerAsync();
                    }
                    break;
                case GDG:
                    _appConfig.SValue = _appConfig.GDGValue;
                    astroGroupDataGatewayTestConnBtn.Content = RMDeviceMontior.Connecting;
                    astroGroupDataGatewayTestConnBtn.IsEnabled = false;
                    GDGPM_backWorker_DoWork();
                    break;
                case PM:
                    _appConfig.SValue = _appConfig.PMValue;
                    astroProvisioningManagerTestConnBtn.Content = RMDeviceMontior.Connecting;
                    astroProvisioningManagerTestConnBtn.IsEnabled = false;
                    GDGPM_backWorker_DoWork();
                    break;
            }
        }

        private void backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            astroPnTestConnBtn.Content = RMDeviceMontior.TestConnection;
            astroPnTestConnBtn.IsEnabled = true;
            _appConfig.IsPNTestConnetionProcessing = false;
            // The caption is chosen by comparing the message with the success text.
            if (_appConfig.InfoMessage == RMDeviceMontior.ConnectionInfoSuccess)
            {
                Common.ShowMessage(_appConfig.InfoMessage, RMDeviceMontior.ConnectionSuccessful);
            }
            else
            {
                Common.ShowMessage(_appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
            }
        }

        /// <summary>
        /// Runs on a worker thread and reports only through InfoMessage, which RunWorkerCompleted
        /// reads.
        /// </summary>
        private void backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts from a failure message, so any PAC type other than MNIS, or an unreachable
            // PN, reports failure.
            _appConfig.InfoMessage = RMDeviceMontior.FailedConnectPN;
            if (_appConfig.PACsType == PACType.MNIS)
            {
                int deviceID;
                // The device ID must parse as an integer from 1 to 16777211; for example "0" or
                // "abc" sets the warning, but the PN check still runs and a reachable PN
                // overwrites it with success.
                if (!Int32.TryParse(_appConfig.DeviceID, out deviceID) || deviceID < 1 || deviceID > 16777211)
                {
                    _appConfig.InfoMessage = RMDeviceMontior.DeviceIDInvalidWarning;
                }

                if (_pnService.IsPNAvailable(_appConfig.SValue, _appConfig.DeviceID))
                {
                    _appConfig.InfoMessage = RMDeviceMontior.ConnectionInfoSuccess;
                }
            }
        }

        /// <summary>
        /// The choice between gateway and manager compares SValue with the stored addresses, so
        /// when both hold the same string the gateway check runs for either button.
        /// </summary>
        private void GDGPM_backWorker_DoWork()
        {
            if (_appConfig.SValue == _appConfig.GDGValue)
            {
                _appConfig.InfoMessage = RMDeviceMontior.FailedConnectGDG;
                if (_pnService.IsGDGAvailable(_appConfig.GDGValue))
                {
                    _appConfig.InfoMessage = RMDeviceMontior.ConnectionInfoSuccess;
                }
            }
            else if (_appConfig.SValue == _appConfig.PMValue)
            {
                _appConfig.InfoMessage = RMDeviceMontior.FailedConnectPM;
                if (_pnService.IsPMAvailable(_appConfig.PMValue))
                {
                    _appConfig.InfoMessage = RMDeviceMontior.ConnectionInfoSuccess;
                }
            }
            // Completion is called directly on the same thread after the check, not through a
            // worker event.
            GDGPM_backWorker_RunWorkerCompleted();
        }

        /// <summary>
        /// Restores only the button whose name is stored in SButton, then shows the result message
        /// with the generic caption.
        /// </summary>
        private void GDGPM_backWorker_RunWorkerCompleted()
        {
            switch (_appConfig.SButton.Name)
            {
                case PN:
                    astroPnTestConnBtn.Content = RMDeviceMontior.TestConnection;
                    astroPnTestConnBtn.IsEnabled = true;
                    break;
                case GDG:
                    astroGroupDataGatewayTestConnBtn.Content = RMDeviceMontior.TestConnection;
                    astroGroupDataGatewayTestConnBtn.IsEnabled = true;
                    break;
                case PM:
                    astroProvisioningManagerTestConnBtn.Content = RMDeviceMontior.TestConnection;
                    astroProvisioningManagerTestConnBtn.IsEnabled = true;
                    break;
            }

            // Cleared here as well as in the PN completion handler, so it is reset whichever path
            // ran.
            _appConfig.IsPNTestConnetionProcessing = false;
            Common.ShowMessage(_appConfig.InfoMessage, RMDeviceMontior.MessageCaption);
        }

        /// <summary>
        /// Any change to the checkbox enables OK, even when other fields still have validation
        /// errors.
        /// </summary>
        private void CheckBoxChanged(object sender, RoutedEventArgs e)
        {
            _appConfig.IsOKButtonAvailable = true;
            // Only checking the box acts; unchecking it leaves the device ID and PN mode as they
            // are.
            if (checkOTA.IsChecked ?? false)
            {
                // The raw box text is copied to the view model and the binding's validation error
                // is cleared, so an ID that failed validation no longer blocks the form; empty
                // text is stored as "".
                BindingExpression be = txtDeviceID.GetBindingExpression(TextBox.TextProperty);
                _appConfig.DeviceID = txtDeviceID.Text;
                Validation.ClearInvalid(be);
                if (string.IsNullOrEmpty(txtDeviceID.Text))
                {
                    _appConfig.DeviceID = "";
                }
                // Checking the box forces automatic PN mode.
                _appConfig.ProxyPNMode = PNMode.Automatic;
            }
        }

        /// <summary>
        /// Trims when the box loses focus; the connection test and group fetch trim again before
        /// use.
        /// </summary>
        private void OneTimePassword_LostFocus(object sender, RoutedEventArgs e)
        {
            OneTimePassword_TextBox.Text = OneTimePassword_TextBox.Text.Trim();
        }

        /// <summary>
        /// Only the RadioManager host shows a splash; it gets its own thread so it can appear while
        /// the main window is still being built.
        /// </summary>
        private void ShowSplashWindow()
        {
            if (_appConfig.HostType != ServerHostType.RadioManager)
            {
                return;
            }

            // Create STA thread for Splash
            Thread splashThread = new Thread(new ThreadStart(ShowSplashScreenDelegate));
            // WPF windows need an STA thread, and a background thread cannot keep the process
            // running.
            splashThread.SetApartmentState(ApartmentState.STA);
            splashThread.IsBackground = true;
            splashThread.Start();
        }

        /// <summary>
        /// Runs on the splash thread; the window is created there and handed to SplashScreenHelper
        /// so the constructor can close it later.
        /// </summary>
        private void ShowSplashScreenDelegate()
        {
            SplashWindow splashWindow = new SplashWindow(ServerHostType.RadioManager,
                                            _appConfiguration.PACsType, VersionUtility.GetCurrentVersion(_logger),
                                            VersionUtility.GetCurrentCopyright());
            splashWindow.FlowDirection = RMDeviceMontior.Culture.TextInfo.IsRightToLeft ? System.Windows.FlowDirection.RightToLeft : System.Windows.FlowDirection.LeftToRight;

            SplashScreenHelper.SplashScreen = splashWindow;
            // Closing the splash shuts down this thread's dispatcher, which ends Dispatcher.Run
            // below and lets the thread exit.
            splashWindow.Closed += (sender, e) =>
            {
                Dispatcher.CurrentDispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Background);
            };
            SplashScreenHelper.Show();

            // Waits three seconds before the message loop starts; Dispatcher.Run then keeps the
            // splash responsive until the Closed handler shuts it down.
            Thread.Sleep(3000);
            // Create Dispacher Loop
            System.Windows.Threading.Dispatcher.Run();
        }

        /// <summary>
        /// Setting Topmost and clearing it again brings the window to the front without keeping it
        /// above other windows.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Activate by using Topmost methodology
            Topmost = true;
            Activate();
            Topmost = false;
        }
        #endregion Internal Methods
    }
}
