// Stand-in for the management server that the program's RMServer client talks to: a WCF net.tcp duplex
// host of IJobServer (JobServerContract.cs) with no security, serving the groups, jobs and files
// a user puts into a data folder and recording what the program sends back (DataStore.cs has the
// folder layout). Written from the program's callers; not the real server.
//
// Usage: mono ManagementServer.exe [--port 8731] [--data ./serverdata]
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using Pritatro.CommonCPS.Server.EntityModel.CallBacks;
using Pritatro.CommonCPS.Server.JobServerContract;
using Pritatro.CommonCPS.ServerCallbackContract;

namespace StandIns.ManagementServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8731;
            string data = "serverdata";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--data")
                {
                    data = args[i + 1];
                }
                else
                {
                    Console.Error.WriteLine("usage: ManagementServer.exe [--port 8731] [--data ./serverdata]");
                    return 2;
                }
            }

            DataStore.Instance = new DataStore(Path.GetFullPath(data));

            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                ReceiveTimeout = TimeSpan.FromDays(1),
                SendTimeout = TimeSpan.FromSeconds(20)
            };
            string address = "net.tcp://127.0.0.1:" + port + "/JobServer";
            var host = new ServiceHost(typeof(JobServer));
            host.AddServiceEndpoint(typeof(IJobServer), binding, address).EndpointBehaviors.Add(new SerialFormatterBehavior());
            host.Open();

            // Mono opens the one service instance on the first request, unlocked, so two clients
            // arriving together fail; a first call made here opens it before any client comes.
            var warmUp = new DuplexChannelFactory<IJobServer>(new InstanceContext(new NoEvents()), binding, new EndpointAddress(address));
            warmUp.CreateChannel().Ping();
            warmUp.Abort();

            Console.WriteLine("Management server stand-in on " + address + ", data folder " + DataStore.Instance.Root);
            Console.WriteLine("Stop with Ctrl+C.");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            while (!stop.WaitOne(1000))
            {
                DataStore.Instance.Scan();
            }

            Sessions.CloseAll();
            try
            {
                host.Close(TimeSpan.FromSeconds(2));
            }
            catch
            {
                host.Abort();
            }
            return 0;
        }

        private class NoEvents : IServerCallback
        {
            public void OnServerEvent(ClientEventInfo e)
            {
            }

            public void OnRMServerEvent(ServerEventInfo e)
            {
            }
        }
    }
}
