/*
 * Wraps a WCF ServiceHost for the GuiWcf service. The constructor builds it, RunGUIService opens
 * it, and StopGUIService closes it and clears the reference.
 */
using Pritatro.Common.GuiWcfService;
using System;
using System.ServiceModel;

namespace ExecutorService
{
    public class GUIServiceHost
    {
        /// <summary>
        /// Static, so every instance shares one host, and constructing another instance replaces
        /// it.
        /// </summary>
        private static ServiceHost serviceHost;

        public GUIServiceHost()
        {
            try
            {
                serviceHost = new ServiceHost(typeof(GuiWcf));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void RunGUIService()
        {
            serviceHost.Open();
        }

        public void StopGUIService()
        {
            if (serviceHost != null)
            {
                serviceHost.Close();
                // Clearing the reference means a second StopGUIService call does nothing.
                serviceHost = null;
            }
        }
    }
}
