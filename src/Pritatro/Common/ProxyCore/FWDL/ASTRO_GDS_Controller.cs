using Pritatro.DPCommon.CommonUtility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using Pritatro.Common.Communication.Pba;
using Pritatro.CommonCPS.ResourceRepository;
using Pritatro.Common.Communication;
using Pritatro.Common.CustomException;
using System.Threading;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CommonConfigFiles;

namespace Pritatro.Common.ProxyCore.FWDL
{
    using CommonUtil = Pritatro.Common.Communication.CommonUtil;

    public class ASTRO_GDS_Controller : IASTRO_GDS_Controller
    {
        private string m_gdsUri;   //this is the IP + Port of the GDS
        private string m_clientHostName;
        private string m_gdsUrl;
        private string m_gdsPort;
        private System.Net.Http.HttpMessageHandler _httpMessageHandler;

        /// <summary>
        /// Gets or sets the number of times to retry an http request
        /// </summary>
        public uint GdgRequestRetryCount { get; set; }

        /// <summary>
        /// Gets or sets the delay time in ms between retry attempts
        /// </summary>
        public uint GdgRetryDelayTimeInMs { get; set; }

        readonly Pritatro.Common.CommonConfigFiles.AppConfiguration _appConfiguration = null;

        readonly Pritatro.Common.CommonLog.ICommonLog _logger = null;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger">The Common logger to use for logging</param>
        /// <param name="activeGDSUrl">The IP address of the GDS</param>
        /// <param name="activeGDSPort">The Port number of the GDS</param>
        public ASTRO_GDS_Controller(string clientHostName, string activeGDSUrl, string activeGDSPort, AppConfiguration appConfiguration, ICommonLog logger, HttpMessageHandler httpMessageHandler = null)
        {
            this.m_clientHostName = clientHostName;
            this.m_gdsUrl = activeGDSUrl;
            this.m_gdsPort = activeGDSPort;
            this._appConfiguration = appConfiguration;
            m_gdsUri = m_gdsUrl + ":" + m_gdsPort;
            // The retry delay is taken from the radio-wait duration setting.
            GdgRetryDelayTimeInMs = appConfiguration.FwdlGdGJobRadioWaitDurationInMs;
            GdgRequestRetryCount = appConfiguration.FwdlGdgJobRetryCount;
            _logger = logger;
            _httpMessageHandler = httpMessageHandler;
        }

        /// <summary>
        /// Code for the "Start" scenario of the GDG http reply.  If successful, the sessionID will be populated so that we can used it for stopping
        /// the GDG at a later time.
        /// </summary>
        /// <param name="fwdlJob">The firmware download job that we want to start the GDG for</param>
        /// <returns>True if it was successful, otherwise false</returns>
        public async Task<bool> StartGdgBroadcast(GdsJob fwdlJob)
        {
            bool started = false;

            JavaScriptSerializer js = new JavaScriptSerializer();

            _logger.Loging(string.Format("FWDL : Attempting to start the GDG session: {0}", fwdlJob.GdsJobSessionID), LogLevel.DEBUG);

            try
            {
                string requestString = this.m_gdsUri + ASTRO_FWDL_GdsSessionRequest.GetRequestUri();
                // With a retry count of 0 the array is empty, and the first send attempt indexes
                // past it.
                HttpRequestMessage[] startTgIdRequest = new HttpRequestMessage[GdgRequestRetryCount];
                for (int i = 0; i < GdgRequestRetryCount; i++)
                {
                    startTgIdRequest[i] = new HttpRequestMessage(HttpMethod.Post, requestString);
                    ASTRO_FWDL_GdsSessionRequest startTgIdRequestData = new ASTRO_FWDL_GdsSessionRequest() { fileID = fwdlJob.GdsFileId.ToString(), resourceID = fwdlJob.GdsTalkGroupID.ToString() };

                    startTgIdRequest[i].Content = new StringContent(js.Serialize(startTgIdRequestData));

                    // Content-Type is also set properly on the content headers below. This header
                    // is a separate custom name.
                    startTgIdRequest[i].Headers.Add("ContentType", "application/json");
                    startTgIdRequest[i].Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                }

                HttpResponseMessage startResp = await this.SendAsyncWithRetries(startTgIdRequest);

                string respContent = await startResp.Content.ReadAsStringAsync();
                    
                if (startResp.StatusCode == HttpStatusCode.OK)
                {
                    ASTRO_FWDL_GdsSessionReply gdgRespObject = new ASTRO_FWDL_GdsSessionReply();

                    List<ASTRO_FWDL_GdsSessionReply> gdgRespObjList = js.Deserialize<List<ASTRO_FWDL_GdsSessionReply>>(respContent);

                    // An OK reply with an empty list leaves started false with no MoreDetails set,
                    // but the finally block still fails the job.
                    if (gdgRespObjList.Count > 0)
                    {
                        gdgRespObject = gdgRespObjList[0];
                        if (gdgRespObject.status == CommonUtil.GdgResponseStates.PENDING.ToString())
                        {
                            // int.Parse throws on a missing or non-numeric ID. The catch block
                            // handles that as a request/response error.
                            int gdsFileIdFromReply = int.Parse(gdgRespObject.fileID);
                            int gdsTgIdFromReply = int.Parse(gdgRespObject.resourceID);
                            // The reply must echo both the file ID and the talk-group ID sent. A
                            // session on some other file or resource is not taken as ours.
                            if (gdsFileIdFromReply == fwdlJob.GdsFileId && gdsTgIdFromReply == fwdlJob.GdsTalkGroupID)
                            {
                                fwdlJob.GdsJobSessionID = int.Parse(gdgRespObject.sessionID);
                                DateTime gdgStartTime;
                                bool isValidStartTime = DateTime.TryParse(gdgRespObject.startedOn, out gdgStartTime);
                                // If startedOn is missing or unparseable, the local clock is used
                                // as the start time.
                                fwdlJob.GdsJobStartTime = (isValidStartTime == true) ? gdgStartTime : DateTime.Now;
                                started = true;
                                _logger.Loging("FWDL : GDG Start Firmware Download Session Successful on Talkgroup: " + fwdlJob.GdsTalkGroupID.ToString(), LogLevel.DEBUG);
                            }
                            else
                            {
                                string dialogInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_ReplyContentMismatch);
                                string logInfo = string.Format("FWDL : GDG Http Reply content didn't match expected, expected fileID {0}, actual fileID {1}, expected TGID {2} actual TGID {3}",
                                    fwdlJob.GdsFileId.ToString(), gdgRespObject.fileID, fwdlJob.GdsTalkGroupID.ToString(), gdgRespObject.resourceID);
                                this.ProcessGdgError(dialogInfo, logInfo, fwdlJob);
                            }

                        }
                        else
                        {
                            string dialogInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_ReplyErrorJobNotPending);
                            string logInfo = string.Format("FWDL : The GDG job status in GDG Http reply was {0} but expected PENDING", gdgRespObject.status);
                            this.ProcessGdgError(dialogInfo, logInfo, fwdlJob);
                        }
                    }
                }
                else if(startResp.StatusCode == HttpStatusCode.InternalServerError)
                {
                    // A 500 reply to start is reported with its raw body and not parsed as a
                    // GdsErrorResponse.
                    string dialogInfo = Resources.GDG_HttpResponse_Error_Info + " " +startResp.StatusCode+" : "+ respContent.ToString() +" || This is due to the ResourceID either not matching or already be taken such as if another machine is programming FWDL jobs using the same GDG";
                    string logInfo =string.Empty;
                    this.ProcessGdgError(dialogInfo, logInfo, fwdlJob);
                }
                else
                {
                    // A body that is not a GdsErrorResponse object throws here, and the generic
                    // handler reports it instead.
                    ASTRO_FWDL_GdsErrorResponse gdsErrRespObject = js.Deserialize<ASTRO_FWDL_GdsErrorResponse>(respContent);
                    string dialogInfo = Resources.GDG_HttpResponse_Error_Info + " : " + startResp.StatusCode + " : " + gdsErrRespObject.errorCode + " : " +
                        gdsErrRespObject.errorString + " : " + respContent.ToString();
                    string logInfo = string.Empty;
                    this.ProcessGdgError(dialogInfo, logInfo, fwdlJob);
                }

            }
            catch (Exception ex)
            {
                string logInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_RequestReponse_Error);
                this.ProcessGdgError(logInfo, string.Empty, fwdlJob);
            }
            finally
            {
                // Every failure path, including exceptions, a non-OK status and an empty reply
                // list, moves the job to the Fail state exactly once. Successful paths skip this.
                if (!started)
                {
                    fwdlJob.CurrentGdsState = fwdlJob.MoveNext(CommonUtil.enumGdsAction.Fail);
                }
            }

            return started;
        }

        /// <summary>
        /// This code is for the second step of the GDG starting process. The JSON APIS does not provide a StartBcst() API, however we are able to start a
        /// GDG broadcast simply by POSTING a UploadFirmware JSON command.
        /// This method will end up uploading the firmware file and the call StartBcst() internally.
        /// </summary>
        /// <param name="fwdlJob">The firmware download job to start</param>
        /// <returns>True if the firmware download was successful, otherwise false</returns>
        public async Task<bool> UploadFirmwareFile(GdsJob fwdlJob)
        {
            bool uploaded = false;

            JavaScriptSerializer js = new JavaScriptSerializer();
            // The whole bundle travels as Base64 inside JSON. The serializer's default length
            // limit would reject large firmware, so it is raised to the maximum.
            js.MaxJsonLength = int.MaxValue;

            _logger.Loging(string.Format("FWDL : Begin uploading FW File for FW Version: {0}", fwdlJob.FirmwareVersion), LogLevel.DEBUG);

            try
            {
                string requestString = this.m_gdsUri + ASTRO_FWDL_GdsUploadFirmwareRequest.GetRequestUri();
                // The first character of the version is dropped for the type/version fields. For
                // example "R02.12" becomes "02.12". An empty version throws and is caught below.
                // The file name uses the full version.
                string fwVersion = fwdlJob.FirmwareVersion.Substring(1);
                string fwType = GetFirmwareType(fwdlJob.FirmwareFlavor);

                byte[] firmwareFileData = GetFirmwareBundleRawData(fwdlJob);

                if (firmwareFileData == null)
                {
                    _logger.Loging(string.Format("FWDL : Error uploading FW File for FW Version: {0}", fwdlJob.FirmwareVersion), Common.CommonLog.LogLevel.ERROR);
                    // This is thrown inside the try, so it reaches the caller only as MoreDetails
                    // and a false return.
                    throw new CommonException(Resources.UpdateDevice_Astro_InvalidFlashData);
                }

                HttpRequestMessage[] uploadFirmwareFileRequest = new HttpRequestMessage[GdgRequestRetryCount];

                for (int i = 0; i < GdgRequestRetryCount; i++)
                {
                    uploadFirmwareFileRequest[i] = new HttpRequestMessage(HttpMethod.Post, requestString);
                    ASTRO_FWDL_GdsUploadFirmwareRequest uploadFirmwareRequest = new ASTRO_FWDL_GdsUploadFirmwareRequest() {
                        filename = fwdlJob.FirmwareFlavor + "_" + fwdlJob.FirmwareVersion + ".bbf",
                        firmwareType = fwType,
                        version = fwVersion,
                        rawDataBase64 = Convert.ToBase64String(firmwareFileData)
                    };

                    uploadFirmwareFileRequest[i].Content = new StringContent(js.Serialize(uploadFirmwareRequest));

                    uploadFirmwareFileRequest[i].Headers.Add("ContentType", "application/json");
                    uploadFirmwareFileRequest[i].Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                }

                HttpResponseMessage startResp = await this.SendAsyncWithRetries(uploadFirmwareFileRequest);
                string respContent = await startResp.Content.ReadAsStringAsync();

                if (startResp.StatusCode == HttpStatusCode.OK)
                {
                    ASTRO_FWDL_GdsFirmwareResponse gdgRespObject = new ASTRO_FWDL_GdsFirmwareResponse();
                    List<ASTRO_FWDL_GdsFirmwareResponse> gdgRespObjList = js.Deserialize<List<ASTRO_FWDL_GdsFirmwareResponse>>(respContent);
                    if (gdgRespObjList.Count > 0)
                    {
                        gdgRespObject = gdgRespObjList[0];

                        // The server must echo the type and trimmed version. Its fileID becomes
                        // GdsFileId, which StartGdgBroadcast and GetFirmwareFileInfo later depend
                        // on.
                        if (gdgRespObject.firmwareType == fwType && gdgRespObject.version == fwVersion)
                        {
                            int gdsFileIdFromReply = int.Parse(gdgRespObject.fileID);
                            fwdlJob.GdsFileId = gdsFileIdFromReply;
                            _logger.Loging("FWDL : GDG Upload Firmware File Successful: " + fwdlJob.GdsFileId.ToString(), LogLevel.DEBUG);
                            uploaded = true;
                        }
                        else
                        {
                            string dialogInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_ReplyContentMismatch);
                            string logInfo = string.Format("FWDL : GDG Http Reply content didn't match expected, expected version {0}, actual version {1}, expected firmware type {2} actual firmware type {3}",
                                fwVersion, gdgRespObject.version, fwType, gdgRespObject.firmwareType);
                            this.ProcessGdgError(dialogInfo, logInfo, fwdlJob);
                        }
                    }
                }
                else
                {
                    ASTRO_FWDL_GdsErrorResponse gdsErrRespObject = js.Deserialize<ASTRO_FWDL_GdsErrorResponse>(respContent);
                    string dialogInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_HttpResponse_Error_Info + " " + startResp.StatusCode +
                        ": " + gdsErrRespObject.errorCode +
                        ": " + gdsErrRespObject.errorString);
                    this.ProcessGdgError(dialogInfo, string.Empty, fwdlJob);
                }

            }
            catch (Exception ex)
            {
                string logInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_RequestReponse_Error);
                // Unlike the other operations, upload failures keep the exception message in the
                // log text.
                this.ProcessGdgError(logInfo, ex.Message, fwdlJob);
            }

            return uploaded;
        }

        /// <summary>
        /// This code is implementing the "StopBcst" scenario found in the GDG Http Reply doc.  If successful, the JOB state for fwdl will advance
        /// to stop.
        /// </summary>
        /// <param name="fwdlJob"></param>
        /// <returns></returns>
        public async Task<bool> StopGdgBroadcast(GdsJob fwdlJob)
        {
            bool stopped = false;

            JavaScriptSerializer js = new JavaScriptSerializer();
            _logger.Loging(string.Format("FWDL : Attempting to stop the GDG session: {0}", fwdlJob.GdsJobSessionID), LogLevel.DEBUG);

            try
            {
                HttpRequestMessage[] requestMessage = new HttpRequestMessage[GdgRequestRetryCount];
                for (int i = 0; i < GdgRequestRetryCount; i++)
                {
                    ASTRO_FWDL_GdsStopSessionRequest gecStopJob = new ASTRO_FWDL_GdsStopSessionRequest();
                    // The session ID is appended to the stop URI, so it must be set by a
                    // successful start first.
                    string requestString = this.m_gdsUri + gecStopJob.GdgStopBcstUri + fwdlJob.GdsJobSessionID;
                    requestMessage[i] = new HttpRequestMessage(HttpMethod.Delete, requestString);
                    requestMessage[i].Content = new StringContent(js.Serialize(gecStopJob));

                    requestMessage[i].Headers.Add("ContentType", "application/json");
                    requestMessage[i].Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                }


                HttpResponseMessage startResp = await this.SendAsyncWithRetries(requestMessage);
                
                string respContent = await startResp.Content.ReadAsStringAsync();

                if (startResp.StatusCode == HttpStatusCode.OK)
                {
                    //This means the (active) GDG session was stopped successfully
                    fwdlJob.CurrentGdsState = fwdlJob.MoveNext(CommonUtil.enumGdsAction.Stop);
                    _logger.Loging(string.Format("FWDL : The GDG session: {0} has been ended successfully", fwdlJob.GdsJobSessionID), LogLevel.DEBUG);
                    stopped = true;
                }
                else
                {
                    ASTRO_FWDL_GdsErrorResponse err = new ASTRO_FWDL_GdsErrorResponse();

                    // The stop error body is read as a JSON array. The other calls read their
                    // error bodies as a single object.
                    List<ASTRO_FWDL_GdsErrorResponse> gdgErrRespObjList = js.Deserialize<List<ASTRO_FWDL_GdsErrorResponse>>(respContent);

                    if (gdgErrRespObjList.Count > 0)
                    {
                        err = gdgErrRespObjList[0];

                        // Handle 500 internal server error and 404 Resource Not found http response since this is the alternativce method to see
                        // if the session is ended or not.

                        if (startResp.StatusCode == HttpStatusCode.InternalServerError || startResp.StatusCode == HttpStatusCode.NotFound)
                        {
                            // GdgErrorResponseStates
                            if (err.errorCode == CommonUtil.GdgErrorResponseStates.Success.ToString() ||
                                err.errorCode == CommonUtil.GdgErrorResponseStates.GenericFailure.ToString() ||
                                err.errorCode == CommonUtil.GdgErrorResponseStates.SystemError.ToString() ||
                                err.errorCode == CommonUtil.GdgErrorResponseStates.Unexpected.ToString() ||
                                err.errorCode == CommonUtil.GdgErrorResponseStates.Timeout.ToString()||
                                startResp.StatusCode == HttpStatusCode.NotFound
                                )
                            {
                                // Essentially, this means the session is over
                                fwdlJob.CurrentGdsState = fwdlJob.MoveNext(CommonUtil.enumGdsAction.Stop);
                                stopped = true;
                            }
                        }

                        // The error details are recorded even when the session was judged stopped,
                        // so MoreDetails can hold an error text while the method returns true.
                        string dialogInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_HttpResponse_Error_Info + " " + startResp.StatusCode +
                                                                                                                       ": " + err.errorCode +
                                                                                                                       ": " + err.errorString);

                        this.ProcessGdgError(dialogInfo, string.Empty, fwdlJob);
                    }
                }

            }
            catch (Exception ex)
            {
                string logInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_RequestReponse_Error);
                this.ProcessGdgError(logInfo, string.Empty, fwdlJob);

                // Because the REST API does not have a StopBroadcast API, unfortunately we really do not know if the GDG stopped broadcasting
                // or not.  The only way we will know is if we (Common or CPS) either A) messed up the programming of the GDG such that the GDG doesn't know 
                // what to stop OR B) is unresponsive and course up the catch condition.
                fwdlJob.CurrentGdsState = fwdlJob.MoveNext(CommonUtil.enumGdsAction.Stop);
                stopped = true;
            }

            return stopped;
        }

        /// <summary>
        /// Method to be called from the check status call to get a list of jobs that the FWDL GDG is either broadcasting or 
        /// is waiting to broadcast.  This is for querying current active jobs and populating the "SessionID" for a given GDG
        /// </summary>
        /// <returns></returns>
        public async Task<List<ASTRO_FWDL_GdsSessionReply>> getAllActiveJobsFromGDG()
        {
            List<ASTRO_FWDL_GdsSessionReply> gdsActiveSessions = new List<ASTRO_FWDL_GdsSessionReply>();
            JavaScriptSerializer js = new JavaScriptSerializer();

            _logger.Loging(string.Format("FWDL : Attempting to get all active jobs from GDG"), LogLevel.DEBUG);

            try
            {
                // This is a plain GET with no body. Every attempt targets the same URI.
                string requestString = this.m_gdsUri + ASTRO_FWDL_GdsSessionRequest.GetAllActiveSessions();

                HttpRequestMessage[] requestMessage = new HttpRequestMessage[GdgRequestRetryCount];
                for (int i = 0; i < GdgRequestRetryCount; i++)
                {
                    requestMessage[i] = new HttpRequestMessage(HttpMethod.Get, requestString);
                }

                HttpResponseMessage startResp = await this.SendAsyncWithRetries(requestMessage);
                string respContent = await startResp.Content.ReadAsStringAsync();

                if (startResp.StatusCode == HttpStatusCode.OK)
                {
                    List<ASTRO_FWDL_GdsSessionReply> gdgRespObjList = js.Deserialize<List<ASTRO_FWDL_GdsSessionReply>>(respContent);
                    _logger.Loging(string.Format("FWDL : Received active jobs from GDG SUCCESSFULLY"), LogLevel.DEBUG);

                    // Entries without a sessionID are dropped. A non-OK status yields an empty
                    // list instead of an error.
                    foreach (ASTRO_FWDL_GdsSessionReply sesItem in gdgRespObjList)
                    {
                        if (sesItem.sessionID != null)
                        {
                            gdsActiveSessions.Add(sesItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string logInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_RequestReponse_Error);
                _logger.Loging(logInfo, LogLevel.ERROR);

                //Since this is the first point of GDG failure, we will throw an exception 
                throw new CommonException(ex.Message);
            }

            return gdsActiveSessions;
        }


        /// <summary>
        /// Method to be called from the check status call to get a list of jobs that the FWDL GDG is has been inactive for x number of days
        /// This is for querying current inactive jobs and populating the "SessionID" for a given GDG
        /// </summary>
        /// <returns></returns>
        public async Task<List<ASTRO_FWDL_GdsSessionReply>> getAllInActiveJobsFromGDG()
        {
            List<ASTRO_FWDL_GdsSessionReply> gdsInActiveSessions = new List<ASTRO_FWDL_GdsSessionReply>();
                    
            // The server is asked for sessions from the last 15 days. The value follows the query
            // prefix after "=".
            int jobNumberOfDaysToQuery = 15;
            JavaScriptSerializer js = new JavaScriptSerializer();

            _logger.Loging(string.Format("FWDL : Attempting to get all inactive jobs from GDG (Jobs older than [" + jobNumberOfDaysToQuery + "] days)"), LogLevel.DEBUG);

            try
            {
                string requestString = this.m_gdsUri + ASTRO_FWDL_GdsSessionRequest.GetAllInActiveSessionsForLastNDays() + "=" + jobNumberOfDaysToQuery;

                HttpRequestMessage[] requestMessage = new HttpRequestMessage[GdgRequestRetryCount];
                for (int i = 0; i < GdgRequestRetryCount; i++)
                {
                    requestMessage[i] = new HttpRequestMessage(HttpMethod.Get, requestString);
                }

                HttpResponseMessage startResp = await this.SendAsyncWithRetries(requestMessage);
                string respContent = await startResp.Content.ReadAsStringAsync();

                if (startResp.StatusCode == HttpStatusCode.OK)
                {
                    List<ASTRO_FWDL_GdsSessionReply> gdgRespObjList = js.Deserialize<List<ASTRO_FWDL_GdsSessionReply>>(respContent);
                    _logger.Loging(string.Format("FWDL : Received inactive jobs from GDG SUCCESSFULLY"), LogLevel.DEBUG);

                    foreach(ASTRO_FWDL_GdsSessionReply sesItem in gdgRespObjList)
                    {
                        if(sesItem.sessionID != null)
                        {
                            gdsInActiveSessions.Add(sesItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string logInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_RequestReponse_Error);
                _logger.Loging(logInfo, LogLevel.ERROR);

                //Since this is the first point of GDG failure, we will throw an exception 
                throw new CommonException(ex.Message);
            }

            return gdsInActiveSessions;
        }

        private void ProcessGdgError(string errorInfo, string logInfo, GdsJob job)
        {
            // MoreDetails is overwritten, so the last recorded error for the job wins.
            job.MoreDetails = errorInfo;
            // An empty logInfo still adds a trailing newline to the logged text.
            string errInfoLogMessage = errorInfo + Environment.NewLine + logInfo;
            _logger.Loging(errInfoLogMessage, LogLevel.ERROR);
        }

        /// <summary>
        /// This send method will retry if a HttpRequestException occurs.
        /// </summary>
        /// <returns>The HttpResponse from the request or involke a CommonException</returns>
        private async Task<HttpResponseMessage> SendAsyncWithRetries(HttpRequestMessage[] request)
        {
            HttpClient httpClientGdg;

            // A caller-supplied handler replaces the whole client-certificate and
            // server-validation setup.
            if (_httpMessageHandler == null)
            {
                X509Certificate2 certClientFromStore = null;
                X509Certificate2Collection clientCertsCollection = GetCertificatesFromStore(
                        StoreLocation.LocalMachine,
                        StoreName.My,
                        X509FindType.FindBySubjectDistinguishedName,
                        "OU=COMMON_CPS, C=US, O=Pritatro_Solutions_LMR, CN=CommonCps256Client");

                // Only the first certificate matching the subject DN is used. When none is found,
                // the request goes out without a client certificate.
                if (clientCertsCollection != null
                    && clientCertsCollection.Count > 0)
                {
                    certClientFromStore = clientCertsCollection[0];
                }
                WebRequestHandler handler = new WebRequestHandler();
                if (certClientFromStore != null)
                {
                    handler.ClientCertificates.Add(certClientFromStore);
                }

                // note in the args here sender == sender, cert == X509Certificate2 that was passed in (gds certificate), chain == set of chains for Cert etc,
                // and sslPolicyErrors == errors from chains
                handler.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) =>
                {
                    bool validationResult = false;

                    if (sslPolicyErrors == SslPolicyErrors.None)
                    {
                        validationResult = true; // no errors found.
                    }
                    else if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors)
                    {
                        validationResult = false; // there are errors in the chain.
                    }
                    else if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateNameMismatch)
                    {
                        // The GDS IP Address is passed as CN for GDS - CPS communication
                        if (m_gdsUri != null && cert != null)
                        {
                            // The CN of the GDS certificate has to be exactly the host part of the GDS url.
                            string gdsHost = new Uri(m_gdsUri).Host;
                            // GetNameInfo with SimpleName returns the CN, or another name field if
                            // there is no CN. The comparison ignores case.
                            string certCommonName = new X509Certificate2(cert).GetNameInfo(X509NameType.SimpleName, false);
                            validationResult = !string.IsNullOrEmpty(gdsHost)
                                && string.Equals(certCommonName, gdsHost, StringComparison.OrdinalIgnoreCase);
                        }
                    }
                    return validationResult;
                };

                httpClientGdg = new HttpClient(handler);
            }
            else
            {
                httpClientGdg = new HttpClient(_httpMessageHandler);
            }

            httpClientGdg.BaseAddress = new Uri(m_gdsUri);
            // The timeout is whole seconds cast to int. An elapsed timeout appears as
            // TaskCanceledException and is retried like a transport failure.
            httpClientGdg.Timeout = new TimeSpan(0, 0, (int)_appConfiguration.GdgHttpRequestTimeoutInSec);
            httpClientGdg.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // The clientHostname header is added to every GDS call made through this client.
            httpClientGdg.DefaultRequestHeaders.Add("clientHostname", m_clientHostName);
            httpClientGdg.DefaultRequestHeaders.Add("ContentType", "application/json");

            HttpResponseMessage startResp = null;
            bool retry = false;
            int count = 0;
            do
            {
                retry = false;

                try
                {
                    startResp = await httpClientGdg.SendAsync(request[count]);
                    break; // we have a response, break from this do loop than handle the response
                    // Go to the end of the method to return the response
                }
                catch (HttpRequestException)
                {
                    // Pre-increment makes count both the attempt counter and the index of the next
                    // message. With GdgRequestRetryCount = 3 this allows sends of request[0],
                    // request[1] and request[2], with a delay only between attempts and never
                    // after the last one.
                    retry = (++count < GdgRequestRetryCount);
                    _logger.Loging("FWDL : HTTP Request Exception from PM", LogLevel.ERROR);
                }
                catch (TaskCanceledException)
                {
                    //Task Canceled = TimeOutException after the configured time of no response
                    retry = (++count < GdgRequestRetryCount);
                    _logger.Loging("FWDL : GDG is available but not responding to the request", LogLevel.ERROR);
                }
                catch (Exception)
                {
                    // Any other exception ends the loop with startResp still null, so it surfaces
                    // below as GDG_Did_Not_Respond rather than as the original exception.
                    break;
                }

                if (retry)
                {
                    // Example: retry count 3 and a 500 ms delay give at most 3 sends and 1000 ms
                    // of waiting, plus up to three request timeouts.
                    await Task.Delay((int)GdgRetryDelayTimeInMs);
                }

            } while (retry);

            if (startResp == null)
            {
                throw new CommonException(Resources.GDG_Did_Not_Respond);
            }
            return startResp;
        }

        /// <summary>
        /// Helper method to retrieve the firmware type per the enum value of CommonUtil.enumFirmwareFlavor
        /// </summary>
        /// <param name="fwFlavor">The CommonUtil.enumFirmwareFlavor enum value</param>
        /// <returns>The GDG firmware type code for the flavor, or an empty string for an unknown flavor</returns>
        private string GetFirmwareType(CommonUtil.enumFirmwareFlavor fwFlavor)
        {
            string fwType = "";

            if (fwFlavor == CommonUtil.enumFirmwareFlavor.A)
            {
                fwType = 7.ToString(CultureInfo.InvariantCulture);
            }
            else if (fwFlavor == CommonUtil.enumFirmwareFlavor.B)
            {
                fwType = 9.ToString(CultureInfo.InvariantCulture);
            }
            else if (fwFlavor == CommonUtil.enumFirmwareFlavor.C)
            {
                fwType = 11.ToString(CultureInfo.InvariantCulture);
            }
            else if(fwFlavor == CommonUtil.enumFirmwareFlavor.D)
            {
                fwType = 13.ToString(CultureInfo.InvariantCulture);
            }

            return fwType;
        }

        /// <summary>
        /// This method will get the actual raw FW bundle plus checksum in the packed format as it needs to be sent in the Raw Data in the form of a BASE64 string.
        /// The method calls other methods to create the raw data
        /// </summary>
        /// <param name="fwdlJob">The GDS job containing the required information to construct the raw firmware data</param>
        /// <returns>null if an error occurs, a byte array is success</returns>
        private byte[] GetFirmwareBundleRawData(GdsJob fwdlJob)
        {
            byte[] bundleRawData = null;
            // Get the BBF raw data
            _logger.Loging("FWDL : Attempting to get the FW bundle", LogLevel.DEBUG);

            try
            {
                RadioImage uploadImage = RadioImage.GetImageFromList(fwdlJob.UpgradeImages, RadioImage.UpdateFileType.ASTRO_BBF);
                byte[] tmpPackage = null;
                // The file is read only if it exists. GetImageFromList returning null would throw,
                // and the catch below turns that into null.
                if (File.Exists(uploadImage.FilePath))
                {
                    tmpPackage = File.ReadAllBytes(uploadImage.FilePath);
                }

                // Also set the raw firmware data that contains a check sum and LP values if we have them
                if (tmpPackage != null && fwdlJob.LangPacks != null && fwdlJob.LangPacks.Count > 0)
                {
                    byte[] lpRawData = GetLanguagePackRawData(fwdlJob.LangPacks);
                    // If any pack read fails, the bundle stays null and the upload aborts rather
                    // than sending firmware without its packs.
                    if (lpRawData != null)
                    {
                        bundleRawData = ByteArrayHelper.CombineArrays(tmpPackage, lpRawData);
                    }

                    if(bundleRawData != null)
                    {
                        byte[] checksumData = CalculateCheckSum(bundleRawData);

                        if (checksumData != null)
                        {
                            bundleRawData = ByteArrayHelper.CombineArrays(bundleRawData, checksumData);
                        }
                        else
                        {
                            // A failed checksum discards the whole bundle, so it is never sent
                            // with a missing trailer.
                            bundleRawData = null;
                        }
                    }
                }
                else
                {
                    // No additional data so just set to bbf data
                    bundleRawData = tmpPackage;
                }
            }
            catch(Exception)
            {
                bundleRawData = null;
            }

            return bundleRawData;
        }

        /// <summary>
        /// Get the raw data from the LP files.  In addition, if more than one LP file exists, the data is appended
        /// together prior to returning the raw data.
        /// </summary>
        /// <param name="langPackList">The required list of LP file paths</param>
        /// <returns>null on error, otherwise a byte array</returns>
        private byte[] GetLanguagePackRawData(List<LanguagePackBase> langPackList)
        {
            byte[] lpRawData = null;

            _logger.Loging("FWDL : Attempting to parse LP files", LogLevel.DEBUG);

            try
            {
                if (langPackList != null && langPackList.Count > 0)
                {
                    byte[][] lpData = new byte[langPackList.Count][];

                    int i = 0;

                    foreach (LanguagePackBase lp in langPackList)
                    {
                        // A file that cannot be read leaves a null entry in order, and the combine
                        // step then decides the outcome.
                        lpData[i++] = GetFileData(lp.sourceFilePath);
                    }

                    // A single pack is returned as is, with no copy.
                    if (langPackList.Count == 1)
                    {
                        lpRawData = lpData[0];
                    }
                    else
                    {
                        lpRawData = ByteArrayHelper.CombineArrays(lpData);
                    }
                }
            }
            catch(Exception)
            {
                lpRawData = null;
            }

            return lpRawData;
        }

        /// <summary>
        /// Method to read all of the bytes from a file
        /// </summary>
        /// <param name="filePath">The file path</param>
        /// <returns>null on error, otherwise a byte array of the file</returns>
        private byte[] GetFileData(string filePath)
        {
            try
            {
                return File.ReadAllBytes(filePath);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Calculate the checksum for the total data
        /// </summary>
        /// <param name="totalData">the raw byte array data</param>
        /// <returns>null on error, otherwise the checksum data for the argument data</returns>
        private byte[] CalculateCheckSum(byte[] totalData)
        {
            // Exactly four bytes are kept. A hash longer than four bytes would overflow the index,
            // and the catch would then return null.
            byte[] checksumData = new byte[4];

            try
            {
                using (var crc32 = new Crc32())
                {
                    int i = 0;
                    // The hash bytes are copied in the order ComputeHash returns them. The
                    // receiver reads this trailer as the final four bytes of the bundle.
                    foreach (byte b in crc32.ComputeHash(totalData))
                    {
                        checksumData[i] = b;
                        i++;
                    }
                }
            }
            catch (Exception)
            {
                checksumData = null;
            }

            return checksumData;
        }


        /// <summary>
        /// New for FW 02.12
        /// Will get the Firmware file information from the GDG to make sure that the job still exists in the GDG.  This method
        /// will be used as a potential work around while we wait for the GDG to make GetBcstStatus work to report jobs that 
        /// are active between the time periods that it is ending one job and starting the next.
        /// </summary>
        /// <param name="fwdlJob">The firmware download fwdljob to query for</param>
        /// <returns>True is the file exist and the file information was responded back from the GDS, false otherwise</returns>
        public async Task<bool> GetFirmwareFileInfo(GdsJob fwdlJob)
        {
            bool foundFile = false;

            JavaScriptSerializer js = new JavaScriptSerializer();
            _logger.Loging(string.Format("FWDL : Attempting to retrieve specific FW Data"), LogLevel.DEBUG);

            try
            {
                string fwVersion = fwdlJob.FirmwareVersion.Substring(1);
                string fwType = GetFirmwareType(fwdlJob.FirmwareFlavor);

                HttpRequestMessage[] requestMessage = new HttpRequestMessage[GdgRequestRetryCount];
                for (int i = 0; i < GdgRequestRetryCount; i++)
                {
                    ASTRO_FWDL_GdsGetFirmwareFileInfoRequest gdsGetFirmwareFileInfo = new ASTRO_FWDL_GdsGetFirmwareFileInfoRequest();
                    // GdsFileId must already hold the ID returned by the upload, because it is
                    // appended directly to the path.
                    string requestString = this.m_gdsUri + ASTRO_FWDL_GdsGetFirmwareFileInfoRequest.GetRequestUri() + fwdlJob.GdsFileId;
                    // A GET carries no body (HttpWebRequest refuses one).
                    requestMessage[i] = new HttpRequestMessage(HttpMethod.Get, requestString);

                    requestMessage[i].Headers.Add("ContentType", "application/json");
                }

                HttpResponseMessage startResp = await this.SendAsyncWithRetries(requestMessage);

                string respContent = await startResp.Content.ReadAsStringAsync();

                if (startResp.StatusCode == HttpStatusCode.OK)
                {
                    ASTRO_FWDL_GdsFirmwareResponse gdgRespObject = new ASTRO_FWDL_GdsFirmwareResponse();
                    List<ASTRO_FWDL_GdsFirmwareResponse> gdgRespObjList = js.Deserialize<List<ASTRO_FWDL_GdsFirmwareResponse>>(respContent);
                    if (gdgRespObjList.Count > 0)
                    {
                        gdgRespObject = gdgRespObjList[0];
                        // All three values must match: type, trimmed version and file ID. Any
                        // difference is reported as a mismatch and returns false.
                        if (gdgRespObject.firmwareType == fwType && gdgRespObject.version == fwVersion && int.Parse(gdgRespObject.fileID) == fwdlJob.GdsFileId)
                        {
                            _logger.Loging("FWDL : GDG FW file information successfully retrieved: " + fwdlJob.GdsFileId, LogLevel.DEBUG);
                            foundFile = true;
                        }
                        else
                        {
                            string dialogInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_ReplyContentMismatch);
                            string logInfo = string.Format("FWDL : GDG Http Reply content didn't match expected, expected version {0}, actual version {1}, expected firmware type {2} actual firmware type {3}, expected fileID {4} actual fileID {5}",
                                fwVersion, gdgRespObject.version, fwType, gdgRespObject.firmwareType, fwdlJob.GdsFileId, gdgRespObject.fileID);
                            this.ProcessGdgError(dialogInfo, logInfo, fwdlJob);
                        }
                    }
                }
                else
                {
                    ASTRO_FWDL_GdsErrorResponse gdsErrRespObject = js.Deserialize<ASTRO_FWDL_GdsErrorResponse>(respContent);
                    string dialogInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_HttpResponse_Error_Info + " " + startResp.StatusCode +
                        ": " + gdsErrRespObject.errorCode +
                        ": " + gdsErrRespObject.errorString);
                    this.ProcessGdgError(dialogInfo, string.Empty, fwdlJob);
                }

            }
            catch (Exception)
            {
                string logInfo = string.Format(CultureInfo.InvariantCulture, Resources.GDG_RequestReponse_Error);
                this.ProcessGdgError(logInfo, string.Empty, fwdlJob);
            }

            return foundFile;
        }

        /// <summary>
        /// Helper class of GetCertificatesFromStore give the proper input parameters.
        /// </summary>
        /// <param name="storeLocation"></param>
        /// <param name="storeName"></param>
        /// <param name="findType"></param>
        /// <param name="findValue"></param>
        /// <returns></returns>
        static X509Certificate2Collection GetCertificatesFromStore(StoreLocation storeLocation, StoreName storeName, X509FindType findType, string findValue)
        {
            //For X509FindType values see: http://msdn.microsoft.com/en-us/library/system.security.cryptography.x509certificates.x509findtype.aspx

            X509Certificate2Collection certCollection = null;

            X509Store certStore = new X509Store(storeName, storeLocation);
            try
            {
                // Read-only access is enough for Find. Close in finally releases the store even
                // when Find throws.
                certStore.Open(OpenFlags.ReadOnly);
                // validOnly false also matches expired or untrusted certificates.
                certCollection = certStore.Certificates.Find(
                    findType
                    , findValue,
                    false
                    );
            }
            finally
            {
                certStore.Close();
            }

            return certCollection;
        }

    }
}
