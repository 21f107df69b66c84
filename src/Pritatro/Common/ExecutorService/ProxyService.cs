/*
 * Runs the proxy host as a service, console process or configuration window on top of
 * ExecutorService. Run builds the ProxyManager through the base class's factory, subscribes to the
 * thread-communication event and starts the manager; any exception there ends the process with -1.
 * The event handler marks a stop as received and exits with -1 unless Globals.bNormalExit is set.
 * Unlike the Cruncher host it carries an offline jobs manager and a DPDeviceService, and both go
 * to the configuration view.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonController;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.ConfigurationGUI;
using Pritatro.Common.ConfigurationGUI.Logic.WpfExtensions;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.ProxyCore;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.ExecutorService
{
    internal class ProxyService : ExecutorService
    {
        private readonly AppConfiguration _appConfiguration;
        private readonly DPDeviceService _dpDeviceService;
        private IContainer components = null;

        /// <summary>
        /// Sets the service name from AppConfiguration.Instance, so that instance must be usable
        /// even without injected dependencies.
        /// </summary>
        public ProxyService()
        {
            InitializeComponent();
        }

        public ProxyService(Func<ProxyManager> lazyAppManager,
            ConfigManager configManager,
            RunningMode runningMode,
            OfflineJobsManager offlineJobsManager,
            IConfigServerAccessor configServerAccessor,
            ConfigFileManager configFileManager,
            AppConfiguration appConfiguration,
            DPDeviceService dpDeviceService,
            ICommonLog logger)
            : base(lazyAppManager, configManager, runningMode, offlineJobsManager, configServerAccessor, configFileManager, appConfiguration, logger)
        {
            _appConfiguration = appConfiguration;
            _dpDeviceService = dpDeviceService;
            InitializeComponent();
        }

        protected override void Run(string[] args)
        {
            try
            {
                appManager = InitAppManager();

                var tc = ThreadCommunicationHelper.GetInstance();
                tc.HostType = _appConfiguration.ServerHostType;
                tc.ConsoleArgs = args;
                tc.ThreadCommunicationEvent += ProxyService_threadCommunicationEvent;

                appManager.Start();
            }
            catch (Exception e)
            {
                _logger.Loging(e);
                _logger.Loging("Proxy Exited in Run()!", LogLevel.Normal);
                Environment.Exit(-1);
            }
        }

        private void ProxyService_threadCommunicationEvent(object sender, ThreadCommunicationEventArgs e)
        {
            // Set before the bNormalExit check, so it becomes true even when the process keeps
            // running.
            Globals.stopCommandReceived = true;
            _logger.Loging(e.Message, LogLevel.Normal);
            _logger.Loging("ThreadCommunication tmp = (ThreadCommunication)sender;", LogLevel.Normal);

            var tmp = (ThreadCommunication)sender;
            if (!Globals.bNormalExit)
            {
                _logger.Loging("if (tmp.HostType == CommonEntity.ServerHostType.ProxyApp)", LogLevel.Normal);
                _logger.Loging("Environment.Exit(-1);", LogLevel.Normal);
                _logger.Loging(e.Message, LogLevel.Critical);
                Environment.Exit(-1);
            }
        }

        protected override void DisplayNormalConfiguration()
        {
            // Passes the device service, where the base version passes null.
            var view = new ConfigView(true, _offlineJobsManager, _configServerAccessor, _fileManager, _appConfiguration, _logger, _dpDeviceService);
            if (!view.IsClosed)
            {
                view.ShowDialog();
            }
        }

        protected override void Terminate()
        {
            // Does nothing when Run never assigned a manager; exceptions from Stop are not caught
            // here and reach OnStop or RunInConsole.
            appManager?.Stop();
        }

        public override string ApplicationName => "Proxy";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The service name comes from configuration rather than a constant, so it follows whatever
        /// display name is configured.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ServiceName = AppConfiguration.Instance.GetProxyServiceDisplayName;
        }
    }
}
