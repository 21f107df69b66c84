/*
 * Talks to the provisioning manager over HTTPS with XML bodies in one media type and namespace.
 * populateTrunkingList blocks on a GET of the trunking data groups and keeps the fwdl-capable
 * ones. AddRemoveRadio posts a job's whole current radio set as its data group assignment and
 * returns the assignment id. Both send through SendAsync, which builds a new client for each
 * request, and both turn a reply that is not OK into text with PmError. Only read-only fields set
 * in the constructor are shared between calls.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CustomException;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Pritatro.Common.ProxyCore.FWDL
{
    /// <summary>
    /// Client of the provisioning manager (PM): reads the trunking data groups that can carry a
    /// firmware broadcast and keeps, per group job, the PM assignment of the job's radios to its
    /// data group. XML over HTTPS (application/xml;version=pmi-0500, namespace pmi/xsd).
    /// </summary>
    public class ASTRO_PM_Controller : IASTRO_PM_Controller
    {
        /// <summary>
        /// Sent both as the Accept header and as the content type of posted bodies.
        /// </summary>
        private const string PmMediaType = "application/xml;version=pmi-0500";
        /// <summary>
        /// Every element is written and looked up in this namespace, so reply elements in any other
        /// namespace are not found; that gives an id of 0 or empty error fields.
        /// </summary>
        private static readonly XNamespace PmiNs = @"pmi/xsd";

        private readonly string m_pmUri;
        private readonly string m_clientHostName;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;
        private readonly HttpMessageHandler _httpMessageHandler;

        public ASTRO_PM_Controller(string clientHostName, string pmUrl, string pmPort, AppConfiguration appConfiguration, ICommonLog logger, HttpMessageHandler httpMessageHandler = null)
        {
            m_clientHostName = clientHostName;
            // The port is joined after a colon, so pmUrl must hold the scheme and host with no
            // trailing slash. Request paths are appended to the result, and its host is compared
            // with the server certificate name.
            m_pmUri = pmUrl + ":" + pmPort;
            _appConfiguration = appConfiguration;
            _logger = logger;
            _httpMessageHandler = httpMessageHandler;
        }

        /// <summary>
        /// The PM's trunking data groups marked fwdlCapable. Throws when the PM cannot be read.
        /// </summary>
        public ASTRO_FWDL_TrunkingDataGroupList populateTrunkingList()
        {
            string requestString = m_pmUri + new PMTrunkingDataGroupRequest().PMTrunkingDataGroupUri;
            _logger.Loging("FWDL : Reading the trunking data groups from PM", LogLevel.DEBUG);

            // Blocks the calling thread until the reply arrives. The body is read before the
            // status check so that PmError can show the PM's error detail.
            HttpResponseMessage resp = SendAsync(new HttpRequestMessage(HttpMethod.Get, requestString)).Result;
            string respContent = resp.Content.ReadAsStringAsync().Result;
            if (resp.StatusCode != HttpStatusCode.OK)
            {
                throw new CommonException(PmError("TrunkingDataGroupList", resp.StatusCode, respContent));
            }

            ASTRO_FWDL_TrunkingDataGroupList trunkingList = new ASTRO_FWDL_TrunkingDataGroupList();
            // A group whose fwdlCapable is missing (null) or holds any text but true, in any
            // letter case, is removed.
            trunkingList.createNewList(respContent).RemoveAll(g => !string.Equals(g.fwdlCapable, "true", StringComparison.OrdinalIgnoreCase));
            return trunkingList;
        }

        /// <summary>
        /// Sets the PM assignment of the job's data group to the job's radios that are still
        /// downloading (finished and failed radios leave the group). removeRadio tells whether a
        /// radio is leaving. Returns the DataGroupRadioAssignmentID; 0 when the PM refuses.
        /// </summary>
        public async Task<int> AddRemoveRadio(GdsJob job, bool removeRadio)
        {
            // The values are copied before filtering, and radios with no status yet are kept. For
            // example, of three radios with one FWDLCompleted, the body lists two.
            List<DeviceInfo> radios = new List<DeviceInfo>(job.RadioList.Values).Where(r => r.GdgJobRadioStatusInfo == null ||
                (r.GdgJobRadioStatusInfo.RadioJobState != GdgJobRadioState.FWDLTransferred &&
                 r.GdgJobRadioStatusInfo.RadioJobState != GdgJobRadioState.FWDLCompleted &&
                 r.GdgJobRadioStatusInfo.RadioJobState != GdgJobRadioState.FWDLFailed)).ToList();

            // A null reference URI, radio id or serial number is written as an empty element
            // rather than left out.
            XElement body = new XElement(PmiNs + "DataGroupRadioAssignment",
                new XElement(PmiNs + "objectId", job.GdsTalkGroupID),
                new XElement(PmiNs + "securitygroupRefUri", job.pmSecurityRefUri ?? ""),
                new XElement(PmiNs + "radios", radios.Select(r => new XElement(PmiNs + "radio",
                    new XElement(PmiNs + "radioId", r.RadioID ?? ""),
                    new XElement(PmiNs + "serialNumber", r.SerialNumber ?? "")))));

            string requestString = m_pmUri + PMDataGroupRadioAssignmentRequest.PMDataGroupRadioAssignmentRequestUri;
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, requestString);
            // The whole assignment is posted each time, so a radio leaves the group by being left
            // out; removeRadio only changes the log text.
            request.Content = new StringContent(body.ToString(SaveOptions.DisableFormatting), Encoding.UTF8);
            // StringContent sets a text/plain type with a UTF-8 charset; this line replaces both
            // with the PM media type.
            request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(PmMediaType);

            _logger.Loging(String.Format("FWDL : {0} PM data group {1}: {2} radio(s) assigned", removeRadio ? "Removing a radio from" : "Adding a radio to", job.GdsTalkGroupID, radios.Count), LogLevel.INFO);
            // Network failures and timeouts are not caught here, so they fault the returned task.
            HttpResponseMessage resp = await SendAsync(request);
            string respContent = await resp.Content.ReadAsStringAsync();
            if (resp.StatusCode != HttpStatusCode.OK)
            {
                _logger.Loging(PmError("DataGroupRadioAssignment", resp.StatusCode, respContent), LogLevel.ERROR);
                return 0;
            }

            PMDataGroupRadioAssignmentResponse reply = new PMDataGroupRadioAssignmentResponse
            {
                DataGroupRadioAssignmentID = XDocument.Parse(respContent).Descendants(PmiNs + "DataGroupRadioAssignmentID").Select(e => e.Value).FirstOrDefault()
            };
            int id;
            // A missing ID element leaves null, which fails to parse and so also gives 0.
            return int.TryParse(reply.DataGroupRadioAssignmentID, out id) ? id : 0;
        }

        private string PmError(string call, HttpStatusCode status, string respContent)
        {
            ASTRO_FWDL_PMErrorResponse err = new ASTRO_FWDL_PMErrorResponse();
            // An empty or non-XML body makes the parse throw. A document that is XML but lacks
            // these elements gives null from the casts.
            try
            {
                XElement root = XDocument.Parse(respContent).Root;
                err.errorCode = (string)root.Element(PmiNs + "errorCode");
                err.errorString = (string)root.Element(PmiNs + "errorString");
            }
            catch (Exception)
            {
                // The raw body stands in for the message, and errorCode stays unset.
                err.errorString = respContent;
            }
            return String.Format("FWDL : PM {0} answered {1}: {2} {3}", call, status, err.errorCode, err.errorString);
        }

        private Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
        {
            HttpClient client;
            if (_httpMessageHandler == null)
            {
                WebRequestHandler handler = new WebRequestHandler();
                X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                try
                {
                    store.Open(OpenFlags.ReadOnly);
                    // Looks for an exact subject match in the local machine's personal store.
                    // validOnly false also returns certificates that fail chain or date checks,
                    // and the first match is used.
                    X509Certificate2Collection certs = store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName,
                        "OU=COMMON_CPS, C=US, O=Pritatro_Solutions_LMR, CN=CommonCps256Client", false);
                    if (certs.Count > 0)
                    {
                        handler.ClientCertificates.Add(certs[0]);
                    }
                }
                finally
                {
                    store.Close();
                }
                // As for the GDG: no errors, or a name mismatch where the certificate CN is the host.
                handler.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) =>
                    sslPolicyErrors == SslPolicyErrors.None ||
                    (sslPolicyErrors == SslPolicyErrors.RemoteCertificateNameMismatch && cert != null &&
                     string.Equals(new X509Certificate2(cert).GetNameInfo(X509NameType.SimpleName, false), new Uri(m_pmUri).Host, StringComparison.OrdinalIgnoreCase));
                client = new HttpClient(handler);
            }
            else
            {
                client = new HttpClient(_httpMessageHandler);
            }
            // The timeout is whole seconds from the GDG timeout setting. HttpClient rejects a zero
            // or negative timeout, so the setting must be at least 1.
            client.Timeout = new TimeSpan(0, 0, (int)_appConfiguration.GdgHttpRequestTimeoutInSec);
            client.DefaultRequestHeaders.Accept.Add(MediaTypeWithQualityHeaderValue.Parse(PmMediaType));
            client.DefaultRequestHeaders.Add("clientHostname", m_clientHostName);
            // Basic authentication: the ASCII bytes of the user name and password, joined by a
            // colon and Base64-encoded.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes("radiomgr:<password>")));
            return client.SendAsync(request);
        }
    }
}
