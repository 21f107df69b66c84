using System;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Firmware-download (FWDL) state of one radio in a gateway group job, kept in its DeviceInfo.
    /// </summary>
    [Serializable]
    public class GdgJobRadioStatus
    {
        public GdgJobRadioState RadioJobState { get; set; }
        public CommonErrorCode FailureErrorCode { get; set; }
        public double GdgJobRadioProgress { get; set; }
        public bool IsCodeplugUpdated { get; set; }
        public bool IsXcmpTalkGroupCompleted { get; set; }
        public bool IsFwdlRestartJob { get; set; }
        public bool FwdLanguagePack { get; set; }
        public string FwdLanguagePackVersion { get; set; }
        public string ServerJobGuid { get; set; }
        public byte[] ServerJobTimeStamp { get; set; }
        public int FirmwareFlavorType { get; set; }

        /// <summary>
        /// Set at creation, so the first progress poll can compare against it.
        /// </summary>
        public DateTime? GdgJobRadioLastUpdateTime { get; set; }

        public GdgJobRadioStatus()
        {
            GdgJobRadioLastUpdateTime = DateTime.Now;
        }
    }
}
