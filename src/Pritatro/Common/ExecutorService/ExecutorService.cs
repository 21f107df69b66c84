/*
 * Base class for the proxy and Cruncher hosts that lets one host run as a Windows service, in a
 * console, or as a configuration window. Subclasses supply Run, Terminate and ApplicationName; Run
 * builds the app manager through InitAppManager and Terminate stops it. In service mode OnStart
 * starts Run on a background thread, and OnStop calls Terminate at most once per process, guarded
 * by a static flag and a lock. Console mode calls Run and Terminate directly around a wait for
 * input, and the console and service entry points dispose the service when they finish.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonController;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.ConfigurationGUI;
using Pritatro.Common.ConfigurationGUI.Logic.WpfExtensions;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.ProxyCore;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.DPCommon.JobServiceAccessor;
using ConfigView = Pritatro.Common.ConfigurationGUI.ConfigView;

namespace Pritatro.Common.ExecutorService
{
    internal abstract class ExecutorService : ServiceBase, IApplicationService
    {
        #region Stop

        const int AdditionalTimeoutForServiceStartup = 120 * 1000; // 2 minutes

        /// <summary>
        /// Holds this instance only when it was constructed in Service mode; RunInWindowsService
        /// depends on it being non-null.
        /// </summary>
        private readonly ServiceBase[] serviceBaseArr;
        private readonly Func<IAppManager> _lazyAppManager;
        protected IAppManager appManager;
        private readonly ConfigManager _configManager;
        protected readonly OfflineJobsManager _offlineJobsManager;
        protected readonly IConfigServerAccessor _configServerAccessor;
        private readonly AppConfiguration _appConfiguration;
        protected readonly ConfigFileManager _fileManager;
        protected readonly ICommonLog _logger;
        #endregion

        /// <summary>
        /// Leaves every dependency null, including the logger that OnStop and RunInConsole use.
        /// </summary>
        public ExecutorService() { }
        internal ExecutorService(Func<IAppManager> lazyAppManager,
            ConfigManager configManager,
            RunningMode runningMode,
            OfflineJobsManager offlineJobsManager,
            IConfigServerAccessor configServerAccessor,
            ConfigFileManager fileManager,
            AppConfiguration appConfiguration,
            ICommonLog logger)
        {
            _lazyAppManager = lazyAppManager;
            _configManager = configManager;
            _offlineJobsManager = offlineJobsManager;
            _configServerAccessor = configServerAccessor;
            _appConfiguration = appConfiguration;
            _fileManager = fileManager;
            _logger = logger;

            if (runningMode == RunningMode.Service)
            {
                serviceBaseArr = new ServiceBase[] { this };
            }
        }

        public abstract string ApplicationName { get; }

        protected abstract void Run(string[] args);
        protected abstract void Terminate();

        protected IAppManager InitAppManager()
        {
            // Invokes the injected factory; on an instance made with the parameterless constructor
            // the factory is null and this call throws.
            return _lazyAppManager();
        }

        #region service stop

        /// <summary>
        /// Static, so the guard covers every instance in the process, not just this one.
        /// </summary>
        private static bool isStoped = false;
        private static readonly object syncRoot = new object();

        protected override void OnStart(string[] args)
        {
            // Per http://msdn.microsoft.com/en-ca/library/system.serviceprocess.serviceinstaller.servicestartuptype.aspx
            // the OnStart() should be delayed up to 90 seconds. It takes too long for the Executor to come up.
            // So we need to request additional time.
            try
            {
                // Asks the service controller for 120 000 ms more before OnStart counts as timed
                // out.
                RequestAdditionalTime(AdditionalTimeoutForServiceStartup);
            }
            catch (NotImplementedException)
            {
                // mono-service has no start timeout to extend.
            }

            // Run starts on a background thread so OnStart returns at once, and a background
            // thread does not keep the process alive on its own. The start arguments are not
            // forwarded: Run receives null.
            var lazyStarter = new Thread(RunInBackgroundThread)
            {
                IsBackground = true,
                Name = "Executor Service Initializer"
            };

            lazyStarter.Start();
        }

        protected override void OnStop()
        {
            lock (syncRoot)
            {
                _logger.Loging("Receive service stop command", LogLevel.Normal);
                // Set before Terminate runs, so it is already true while the manager is stopping.
                Globals.stopCommandReceived = true;

                _logger.Loging("if (!isStoped)", LogLevel.Normal);
                // A second stop command finds isStoped true and only logs.
                if (!isStoped)
                {
                    _logger.Loging("Terminate();", LogLevel.Normal);
                    Terminate();
                    isStoped = true; //flag set to true;
                }
            }
        }
        #endregion

        public void RunInConsole(string[] args)
        {
            try
            {
                _logger.Loging("Starting <" + _appConfiguration.ExecutorName + "> in console... ", LogLevel.Important);
                Run(args);
                Console.WriteLine("Press any key to Terminate... ");
                // Blocks until a line is entered; Terminate is then called directly, outside the
                // isStoped guard that OnStop uses.
                Console.ReadLine();

                Terminate();
            }
            finally
            {
                Dispose();
            }
        }

        public void RunInWindowsService()
        {
            try
            {
                // In Console or UI mode the array is null, so this throws; the message is logged
                // as critical and the service is disposed.
                if (serviceBaseArr == null)
                {
                    throw new Exception("Internal Error!");
                }

                // Blocks until the service controller stops the service.
                ServiceBase.Run(serviceBaseArr);
            }
            catch (Exception ex)
            {
                _logger.Loging(ex.Message, LogLevel.Critical);
            }
            finally
            {
                Dispose();
            }
        }

        public void RunInConfigUI()
        {
            // Hides the process's main window, if it has one, so only the configuration dialog
            // stays visible.
            var handle = Process.GetCurrentProcess().MainWindowHandle;
            if (handle != IntPtr.Zero)
            {
                NativeMethods.ShowWindow(handle, NativeMethods.SW_HIDE);
            }

            var t = new Thread(DisplayNormalConfiguration);
            // WPF windows need a single-threaded apartment; Join keeps RunInConfigUI blocked until
            // the dialog thread ends.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
        }

        protected virtual void DisplayNormalConfiguration()
        {
            var view = new ConfigView(true, _offlineJobsManager, _configServerAccessor, _fileManager, _appConfiguration, _logger, null);
            // The view can already be closed once its constructor returns; ShowDialog is called
            // only when it is still open.
            if (!view.IsClosed)
            {
                view.ShowDialog();
            }
        }

        private void RunInBackgroundThread()
        {
            Run(null);
        }
    }
}
