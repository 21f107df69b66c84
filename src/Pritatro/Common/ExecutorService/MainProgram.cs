/*
 * Process entry point that configures the application, builds an Autofac container and runs the
 * selected host in the mode taken from AppConfiguration. Main installs a handler for unhandled
 * exceptions before anything else, then makes the executable's folder the working directory.
 * Settings are initialized from the command line before ServerHostType and PACsType are read,
 * because those values decide which factory and modules are registered. RunExecutor then resolves
 * that factory, creates the service and hands control to it until it finishes. Any exception
 * escaping this path is logged as critical and ends the process with -1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Autofac;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonController;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.ExecutorService
{
    public static class MainProgram
    {
        private const string DebuggerHelperSwitchFile = @"c:\Let_me_help_you_debug_JPDP";

        public static void Main(string[] args)
        {
            // Catches exceptions thrown on other threads, such as the service initializer thread,
            // which the try/catch below cannot see.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            try
            {
                // Makes relative paths resolve against the executable's folder rather than the
                // folder the process was started from.
                Environment.CurrentDirectory = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;

                var container = ConfigureApplicationAndCreateDependencyContainer(args);
                RunExecutor(container, args);
            }
            catch (Exception ex)
            {
                CommonLog.CommonLog.Instance.Loging(ex.ToString(), LogLevel.Critical);
                Environment.Exit(-1);
            }
        }

        public static void RunExecutor(IContainer container, params string[] args)
        {
            // Fails with an Autofac exception when ServerHostType is neither ProxyApp nor
            // Cruncher: no factory is registered then, and the catch-all source only covers
            // concrete types.
            var applicationService = container.Resolve<IApplicationServiceFactory>().Create();
            var appConfiguration = container.Resolve<AppConfiguration>();

            if (appConfiguration.RunningMode == RunningMode.Console)
            {
                // Fix corruption console text issue in release when Proxy crashes.
                Console.ForegroundColor = ConsoleColor.Gray;

                // Returns after the user enters a line and the service has terminated and been
                // disposed.
                applicationService.RunInConsole(args);
            }
            else if (appConfiguration.RunningMode == RunningMode.Service)
            {
                applicationService.RunInWindowsService();
            }
            else if (appConfiguration.RunningMode == RunningMode.UI)
            {
                applicationService.RunInConfigUI();
            }
            else
            {
                throw new Exception("Unexpected Error!");
            }
        }

        #region IoC
        [Conditional("DEBUG")]
        private static void LaunchDebuggerIfDebuggingHelperSwitchIsEnabled()
        {
            if (File.Exists(DebuggerHelperSwitchFile))
            {
                Debugger.Launch();
            }
        }
        
        public static IContainer ConfigureApplicationAndCreateDependencyContainer(string[] args)
        {
            var appConfiguration = AppConfiguration.Instance;
            var configFileManager = new ConfigFileManager(appConfiguration);
            var configManager = new ConfigManager(configFileManager, appConfiguration);
            // Called before ServerHostType and PACsType are read below, so whatever settings it
            // applies from args are in place for those choices.
            configManager.InitializeApplicationSettings(args);

            var logger = CommonLog.CommonLog.Instance;
            var containerBuilder = new ContainerBuilder();

            // The instances built above are registered as singletons, so every component resolved
            // later shares them.
            containerBuilder.RegisterInstance(appConfiguration).As<AppConfiguration>().SingleInstance();
            containerBuilder.RegisterInstance(configFileManager).AsSelf().As<ConfigFileManager>().SingleInstance();
            containerBuilder.RegisterInstance(configManager).As<ConfigManager>().SingleInstance();

            containerBuilder.RegisterInstance<ICommonLog>(logger).As<ICommonLog>().SingleInstance();

            containerBuilder.RegisterModule<CommonExecutorModule>();
            containerBuilder.RegisterModule<CommonExecutorServerAccessorModule>();

            // Only one host kind gets a factory. For ProxyApp the proxy modules are added, with
            // device families derived from PACsType and discovery set to Direct mode.
            if (appConfiguration.ServerHostType == ServerHostType.ProxyApp)
            {
                containerBuilder.RegisterType<ProxyServiceFactory>().As<IApplicationServiceFactory>().SingleInstance();

                containerBuilder.RegisterModule<ProxyServerAccessorModule>();
                containerBuilder.RegisterModule(new ProxyModule
                {
                    DeviceFamilySet = appConfiguration.PACsType.ConvertPacTypeToProductFamily(),
                    DiscoveryWorkMode = WorkMode.Direct
                });
            }
            else if (appConfiguration.ServerHostType == ServerHostType.Cruncher)
            {
                containerBuilder.RegisterType<CruncherServiceFactory>().As<IApplicationServiceFactory>().SingleInstance();

                containerBuilder.RegisterModule<CruncherServerAccessorModule>();
                containerBuilder.RegisterModule<CruncherModule>();
            }

            // This allows to create types not already registered with the container
            // but with the first constructor with the most parameters resolved.
            containerBuilder.RegisterSource(new Autofac.Features.ResolveAnything.AnyConcreteTypeNotAlreadyRegisteredSource());
            // No component is resolved until RunExecutor asks for the factory.
            return containerBuilder.Build();
        }
        #endregion

        /// <summary>
        /// Restart JPDP process, instead of restarting Pritatro JPDP windows service.
        /// Please note that the service level crash handling may not HARD to happen. There should be no exception inside or within 10ms after this point.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arg</param>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs the exception object twice, once with the critical message and once on its own,
            // then exits with -1; finally blocks pending on the throwing thread do not run after
            // Environment.Exit.
            var logger = CommonLog.CommonLog.Instance;
            logger.Loging("Proxy got an unknown application error. Must be shutdown. Please restart the service.", LogLevel.Normal);
            logger.Loging("RM Device Programmer got an unhandled exception. Must be shutdown, and will try to restart 1 minute later.\\n\\n" + e.ExceptionObject, LogLevel.Critical);
            logger.Loging(e.ExceptionObject.ToString(), LogLevel.Normal);
            logger.Loging("Environment.Exit(-1);", LogLevel.Normal);
            Environment.Exit(-1);
        }
    }
}
