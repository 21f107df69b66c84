/*
 * Installation tools find this installer through RunInstaller. Its constructor makes sure an
 * Application event-log source exists. It registers a process installer and a service installer,
 * which install the job-processor service under the LocalService account with a delayed automatic
 * start.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.ExecutorService;

namespace ExecutorService
{
    [RunInstaller(true)]
    public class Installer : System.Configuration.Install.Installer
    {
        private IContainer components;

        public ServiceProcessInstaller serviceProcessInstaller;
        private ProxyService ProxyService;
        private CruncherService CruncherService;
        public ServiceInstaller serviceInstaller;

        public Installer()
        {
            this.InitializeComponent();
            
            try
            {
                // The source is registered in the Application log, so entries written under this
                // name show up there.
                string sMessageSource = "Pritatro Device Communication";
                // Check if source exists. If it exists then skip EventLog.CreateEventSource.
                if (!EventLog.SourceExists(sMessageSource))
                {
                    // Any exception from the existence check or the creation is caught and
                    // ignored, so construction goes on without the source.
                    EventLog.CreateEventSource(sMessageSource, "Application");
                }
            }
            catch (Exception)
            {
            }

        }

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
            this.serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();

            this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
            this.ProxyService = new ProxyService();
            this.CruncherService = new CruncherService();

            // serviceProcessInstaller
            this.serviceProcessInstaller.Account = ServiceAccount.LocalService;
            this.serviceProcessInstaller.Password = null;
            this.serviceProcessInstaller.Username = null;
            // serviceInstaller
            this.serviceInstaller.DelayedAutoStart = true;
            this.serviceInstaller.ServiceName = "Pritatro RM Job Processor";
            this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;

            this.ProxyService.ExitCode = 0;
            this.ProxyService.ServiceName = AppConfiguration.Instance.GetProxyServiceDisplayName;
            this.CruncherService.ExitCode = 0;
            this.CruncherService.ServiceName = "Pritatro RM Job Processor";
          
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller,
            this.serviceInstaller});

        }
    }
}
