/*
 * Plain data carriers for the GDS firmware REST client. Request classes expose their relative
 * endpoint paths, through static methods or, for session stop, an instance property. Reply classes
 * hold the fields returned for firmware uploads, sessions and errors. Every field is a string,
 * including times, checksums and identifiers, so any parsing is left to callers.
 */
using System;

namespace Pritatro.Common.ProxyCore.FWDL
{
    // -----------------------------------------------------------------------------------------------
    //
    // ------------- Entities used by GDS Client API module ------------------------------------------
    //
    // -----------------------------------------------------------------------------------------------

    #region Firmware Request / Response Messages

    // POST /firmware/ - Firmware Upload Request
    public class ASTRO_FWDL_GdsUploadFirmwareRequest
    {
        /// <summary>
        /// Returns the same path as the manifest query below; per the section comments, the two
        /// requests differ only by HTTP method, POST here and GET there.
        /// </summary>
        public static string GetRequestUri() { return "/firmware/"; }

        public string filename { get; set; }
        public string version { get; set; }
        public string firmwareType { get; set; }
        /// <summary>
        /// The firmware image travels as Base64 text inside the request body rather than as a
        /// separate binary payload.
        /// </summary>
        public string rawDataBase64 { get; set; }
    }

    // Firmware Upload Reply
    [Serializable]
    public class ASTRO_FWDL_GdsFirmwareResponse
    {
        public string filename { get; set; }
        public string version { get; set; }
        public string firmwareType { get; set; }
        /// <summary>
        /// Spelled md5checksum here but md5Checksum in the session reply, so the two types do not
        /// share a property name for the same value.
        /// </summary>
        public string md5checksum { get; set; }
        public string uploadTime { get; set; }
        public string fileID { get; set; }
    }

    // GET /firmware/ - GET Firmware Manifest File Information Request
    public class ASTRO_FWDL_GdsGetFirmwareFileInfoRequest
    {
        public static string GetRequestUri() { return "/firmware/"; }
    }


    #endregion Firmware Request / Response Messages

    // -----------------------  Session - Start  -----------------------
    #region Session Request / Response Messages

    // POST /firmware/sessions/ - Session Start Request
    public class ASTRO_FWDL_GdsSessionRequest
    {
        public static string GetRequestUri() { return "/firmware/sessions/"; }

        public static string GetAllActiveSessions() { return "/firmware/sessions/active"; }

        public static string GetAllInActiveSessionsForLastNDays() { return "/firmware/sessions/ended?LastNDays"; }

        public string fileID { get; set; }
        public string resourceID { get; set; }
    }

    // Session Stop Request
    public class ASTRO_FWDL_GdsStopSessionRequest
    {
        /// <summary>
        /// Unlike the other requests, the path is an instance property, so an object must be
        /// created to read it.
        /// </summary>
        public string GdgStopBcstUri
        {
            get { return "/firmware/sessions/active/"; }
        }
    }

    // Session Start / Stop Reply
    public class ASTRO_FWDL_GdsSessionReply
    {
        public string filename { get; set; }
        public string version { get; set; }
        public string firmwareType { get; set; }
        public string md5Checksum { get; set; }
        public string uploadTime { get; set; }
        public string fileID { get; set; }
        public string sessionID { get; set; }
        public string resourceID { get; set; }
        public string status { get; set; }
        public string startedOn { get; set; }
        public string endedOn { get; set; }
    }

    // Error Reply
    public class ASTRO_FWDL_GdsErrorResponse
    {
        public string errorCode { get; set; }
        public string errorString { get; set; }
    }


    #endregion Session Request / Response Messages
    // -----------------------  Session - End  -----------------------
}
