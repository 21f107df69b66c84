/*
 * Runs the Cruncher host as a service or console process: it builds a CruncherManager through the
 * base class's factory, starts it, and stops it on termination. Run subscribes to the
 * thread-communication event before it starts the manager, so a signal raised during startup is
 * already handled. That handler ends the process with exit code -1 unless Globals.bNormalExit is
 * set. Terminate first lets the job service deal with running JP jobs and only then stops the
 * manager. Both constructors call Init, which creates the component container and sets the service
 * name.
 */
using System;
using System.ComponentModel;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonController;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CruncherCore.Service;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.ExecutorService
{
    internal class CruncherService : ExecutorService
    {
        private readonly AppConfiguration _appConfiguration;
        private IContainer components = null;

        public CruncherService()
        {
            Init();
        }

        /// <summary>
        /// The base class receives null for its offline jobs manager, so the configuration view
        /// opened by the base DisplayNormalConfiguration gets null for it on this host.
        /// </summary>
        public CruncherService(
            Func<CruncherManager> lazyAppManager,
            ConfigManager configManager,
            RunningMode runningMode,
            IConfigServerAccessor configServerAccessor,
            ConfigFileManager fileManager,
            AppConfiguration appConfiguration,
            ICommonLog logger)
            : base(lazyAppManager, configManager, runningMode, null, configServerAccessor, fileManager, appConfiguration, logger)
        {
            _appConfiguration = appConfiguration;
            Init();
        }

        protected override void Run(string[] args)
        {
            try
            {
                _logger.Loging("RM Job Processor is starting...", LogLevel.Important);

                var tc = ThreadCommunicationHelper.GetInstance();
                tc.HostType = _appConfiguration.ServerHostType;
                tc.ConsoleArgs = args;
                tc.ThreadCommunicationEvent += CruncherService_threadCommunicationEvent;

                // The manager is built here rather than in the constructor, so it is created on
                // whichever thread calls Run, which in service mode is the background initializer
                // thread.
                appManager = InitAppManager();
                appManager.Start();
            }
            catch (Exception e)
            {
                _logger.Loging(e);
                _logger.Loging("RM Job Processor meet unhandled exception, exit code -1", LogLevel.Critical);
                // Any failure while building or starting the manager ends the whole process with
                // -1 instead of returning to the caller.
                System.Environment.Exit(-1);
            }
        }

        private void CruncherService_threadCommunicationEvent(object sender, ThreadCommunicationEventArgs e)
        {
            _logger.Loging(e.Message, LogLevel.Normal);

            _logger.Loging("ThreadCommunication tmp = (ThreadCommunication)sender;", LogLevel.Normal);

            var tmp = (ThreadCommunication)sender;
            if (!Globals.bNormalExit)
            {
                _logger.Loging("if (tmp.HostType == CommonEntity.ServerHostType.ProxyApp)", LogLevel.Normal);
                _logger.Loging("Environment.Exit(-1);", LogLevel.Normal);
                _logger.Loging("RM Job Processor meet unhandled exception, exit code -1", LogLevel.Critical);
                System.Environment.Exit(-1);
            }
        }

        protected override void Terminate()
        {
            try
            {
                if (appManager != null)
                {
                    _logger.Loging("Terminating RM Job Processor...", LogLevel.Normal);
                    // Running JP jobs are handled before appManager.Stop; the as-cast with ?.
                    // skips this step when CreateJobService returns something other than a
                    // JPJobService.
                    _logger.Loging("Handling running JP jobs...", LogLevel.Normal);
                    ((appManager.ServiceFactory.CreateJobService() as JPJobService))?.HandleRunningJpJobsOnServiceTermination();
                    _logger.Loging("_cruncherManager.CruncherServiceStop();", LogLevel.Normal);
                    appManager.Stop();
                }
            }
            catch (Exception ex)
            {
                // Errors while stopping are only logged, so OnStop or RunInConsole still returns
                // normally after a failed stop.
                _logger.Loging(ex.Message, LogLevel.Normal);
            }
        }

        public override string ApplicationName => "Cruncher";

        private void Init()
        {
            // If InitializeComponent throws, the flag stays false and the service is disposed; the
            // exception still propagates to the constructor's caller.
            var disposeInternal = false;
            try
            {
                InitializeComponent();
                disposeInternal = true;
            }
            finally
            {
                if (!disposeInternal)
                {
                    Dispose();
                }
            }
        }

        /// <summary>
        /// The container is disposed only on an explicit Dispose call, where disposing is true;
        /// base disposal runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ServiceName = "Pritatro RM Job Processor";
        }
    }
}
