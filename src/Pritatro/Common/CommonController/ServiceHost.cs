/*
 * Hosts the WCF service type TService, using a host built by the Autofac service host factory.
 * ExecuteService blocks the caller while it retries startup: an InvalidOperationException makes it
 * sleep for the configured interval and try again. An address-already-in-use error, or any other
 * failure, ends the attempts after logging and raising a thread communication event; the
 * address-in-use case reports only when Globals.ExecutorID is empty. StopService aborts whichever
 * host is currently stored and clears it, so it can be called whether or not startup succeeded.
 */
using System;
using System.Threading;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.GuiWcfService;
using Pritatro.DPCommon.CommonUtility;

namespace Pritatro.Common.CommonController
{
    public class ServiceHost<TService> where TService : class
    {
        /// <summary>
        /// Set by each start attempt and cleared by StopService. It is null before any start and
        /// after a stop.
        /// </summary>
        private System.ServiceModel.ServiceHost serviceHost = null;
        private readonly ThreadCommunication ThreadCommunication;
        private readonly AutofacServiceHostFactory _serviceHostFactory;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        public ServiceHost(AutofacServiceHostFactory serviceHostFactory,
            AppConfiguration appConfiguration,
            ICommonLog logger)
        {
            _serviceHostFactory = serviceHostFactory;
            _appConfiguration = appConfiguration;
            _logger = logger;

            // Startup failures that end the retry loop are reported through this object.
            ThreadCommunication = ThreadCommunicationHelper.GetInstance();
        }

        public void ExecuteService()
        {
            // The loop repeats only through the continue in the InvalidOperationException handler.
            // A successful start and every other failure fall through to the break.
            while (true)
            {
                try
                {
                    StartService();
                }
                catch (InvalidOperationException ex)
                {
                    _logger.Loging(string.Format("Exception happend when starting the {0}. Will retry {1} seconds later.", typeof(TService), _appConfiguration.SleepTimeIntervalSeconds), LogLevel.ERROR);
                    _logger.Loging(ex.Message, LogLevel.ERROR);
                    // The setting is in seconds, so a value of 5 sleeps for 5000 milliseconds
                    // before the next attempt.
                    Thread.Sleep(_appConfiguration.SleepTimeIntervalSeconds * 1000);
                    continue;
                }
                catch (System.ServiceModel.AddressAlreadyInUseException ex)
                {
                    // When ExecutorID is set, an address-in-use failure is neither logged nor
                    // raised, and the loop still ends.
                    if (string.IsNullOrEmpty(Globals.ExecutorID))
                    {
                        _logger.Loging(ex.Message, LogLevel.ERROR);
                        ThreadCommunication.RaiseThreadCommunicationEvent(ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Loging(ex.Message, LogLevel.ERROR);
                    ThreadCommunication.RaiseThreadCommunicationEvent(ex.Message);
                }

                break;
            }
        }

        public void StopService()
        {
            try
            {
                if (serviceHost != null)
                {
                    _logger.Loging("serviceHost.Close();", LogLevel.DEBUG);
                    // Abort tears the host down at once rather than closing it gracefully, which
                    // also works if the host never finished opening.
                    serviceHost.Abort();
                    _logger.Loging("serviceHost = null;", LogLevel.DEBUG);
                    serviceHost = null;
                }
            }
            catch (Exception ex)
            {
                _logger.Loging(ex.Message, LogLevel.ERROR);
            }
        }

        private void StartService()
        {
            // Passing no base addresses leaves the endpoint addresses to the factory and the
            // service's configuration.
            serviceHost = _serviceHostFactory.CreateServiceHost(typeof(TService), new Uri[]{});
            // If Open throws, the field still holds the unopened host, so a later StopService call
            // will abort it.
            serviceHost.Open();
           
            //Show all the endpoints listening
            foreach (var endpoint in serviceHost.Description.Endpoints)
            {
                // Runs only after Open succeeds. Each endpoint's logical and listening addresses,
                // binding and contract are written to the console.
                Console.WriteLine("Endpoint details:");
                Console.WriteLine("Logical address: \t{0}", endpoint.Address);
                Console.WriteLine("Physical address: \t{0}", endpoint.ListenUri);
                Console.WriteLine("Binding: \t{0}", endpoint.Binding.Name);
                Console.WriteLine("Contract: \t{0}", endpoint.Contract.Name);
                Console.WriteLine();
            }
        }
    }
}
