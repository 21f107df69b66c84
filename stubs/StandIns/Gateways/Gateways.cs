// Stand-in for the three firmware-download gateways of the radio system, as small HTTP servers on
// localhost (HttpListener; run under Mono, which serves https from the certificate files that
// GatewayCertificate writes):
//   GDG (group data gateway) https://localhost:<gdgPort>  - firmware files and broadcast sessions (GdgGateway.cs)
//   PM  (provisioning manager) https://localhost:<pmPort> - trunking data groups and radio assignments (PmGateway.cs)
//   PN  (presence notification) http://localhost:<pnPort> - radio presence and IP address (PnGateway.cs)
// What they are given is kept under dataFolder (gdg/, pm/); every request is logged to
// dataFolder/gateways.log. The radios are the simulated radios of the radio folder (the program's
// StandIn.RadioFolder): the PN reads their files, the GDG puts its broadcasts on their air
// (radioFolder/air). The program finds the gateways through its PN server records
// (pnservers.json): GDGName -> Hostname localhost, PortNum gdgPort; PMName -> localhost, pmPort;
// PNName -> PNServerIP 127.0.0.1, PortNum pnPort.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace StandIns
{
    public class Gateways
    {
        private readonly HttpHost[] _hosts;

        private Gateways(HttpHost[] hosts)
        {
            _hosts = hosts;
        }

        /// <summary>
        /// Starts the three gateways and serves until the process ends.
        /// </summary>
        public static void Run(string dataFolder, string radioFolder, int gdgPort = 8443, int pmPort = 8444, int pnPort = 8445)
        {
            Start(dataFolder, radioFolder, gdgPort, pmPort, pnPort);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts the three gateways; Stop ends them.
        /// </summary>
        public static Gateways Start(string dataFolder, string radioFolder, int gdgPort = 8443, int pmPort = 8444, int pnPort = 8445)
        {
            dataFolder = Path.GetFullPath(dataFolder);
            radioFolder = Path.GetFullPath(radioFolder);
            Directory.CreateDirectory(dataFolder);
            var log = new GatewayLog(Path.Combine(dataFolder, "gateways.log"));
            GatewayCertificate.Install(gdgPort, pmPort);

            var gdg = new GdgGateway(Path.Combine(dataFolder, "gdg"), Path.Combine(radioFolder, "air"));
            var pm = new PmGateway(Path.Combine(dataFolder, "pm"));
            var pn = new PnGateway(radioFolder);
            var hosts = new[]
            {
                new HttpHost("GDG", "https://*:" + gdgPort + "/", gdg.Handle, log),
                new HttpHost("PM", "https://*:" + pmPort + "/", pm.Handle, log),
                new HttpHost("PN", "http://*:" + pnPort + "/", pn.Handle, log)
            };
            foreach (HttpHost host in hosts)
            {
                host.Start();
            }
            log.Write(string.Format("Gateways started: GDG https {0}, PM https {1}, PN http {2}; data {3}; radios {4}",
                gdgPort, pmPort, pnPort, dataFolder, radioFolder));
            return new Gateways(hosts);
        }

        public void Stop()
        {
            foreach (HttpHost host in _hosts)
            {
                host.Stop();
            }
        }
    }

    internal class GatewayRequest
    {
        public string Method;
        public string Path;
        public NameValueCollection Query;
        public NameValueCollection Headers;
        public string Body;
    }

    internal class GatewayReply
    {
        public int Status;
        public string ContentType;
        public string Body;

        public GatewayReply(int status, string contentType, string body)
        {
            Status = status;
            ContentType = contentType;
            Body = body;
        }
    }

    internal class GatewayLog
    {
        private readonly string _file;

        public GatewayLog(string file)
        {
            _file = file;
        }

        public void Write(string line)
        {
            line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line;
            lock (this)
            {
                Console.WriteLine(line);
                File.AppendAllText(_file, line + Environment.NewLine);
            }
        }
    }

    /// <summary>
    /// One HttpListener; each request is answered by the handler, one at a time.
    /// </summary>
    internal class HttpHost
    {
        private readonly string _name;
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<GatewayRequest, GatewayReply> _handle;
        private readonly GatewayLog _log;

        public HttpHost(string name, string prefix, Func<GatewayRequest, GatewayReply> handle, GatewayLog log)
        {
            _name = name;
            _handle = handle;
            _log = log;
            _listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = _name + " gateway" }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            GatewayReply reply;
            var request = new GatewayRequest
            {
                Method = context.Request.HttpMethod,
                Path = context.Request.Url.AbsolutePath,
                Query = context.Request.QueryString,
                Headers = context.Request.Headers
            };
            try
            {
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request.Body = reader.ReadToEnd();
                }
                lock (_handle)
                {
                    reply = _handle(request);
                }
            }
            catch (Exception ex)
            {
                reply = new GatewayReply(500, "text/plain", ex.Message);
            }
            _log.Write(string.Format("{0} {1} {2} ({3} bytes) -> {4} {5}", _name, request.Method, context.Request.Url.PathAndQuery,
                request.Body == null ? 0 : request.Body.Length, reply.Status, reply.Body.Length > 300 ? reply.Body.Substring(0, 300) + "..." : reply.Body));
            try
            {
                byte[] body = Encoding.UTF8.GetBytes(reply.Body);
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                _log.Write(_name + " reply failed: " + ex.Message);
            }
        }
    }
}
