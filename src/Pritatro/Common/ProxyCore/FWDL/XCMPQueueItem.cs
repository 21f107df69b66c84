/*
 * Carries one radio's pending queue work: its device info, target firmware version, talkgroup,
 * firmware flavor and language pack. It also holds the times of the last talkgroup and codeplug
 * attempts, which drive the retry spacing.
 */
using Pritatro.Common.Communication.CommonUtil;
using System;

namespace Pritatro.Common.ProxyCore.FWDL
{
    [Serializable]
    public class XCMPQueueItem
    {
        /// <summary>
        /// Settable because the codeplug pass swaps in the queued work object's device info.
        /// </summary>
        public DeviceInfo FwdlRadioDeviceInfo { get; set; }

        public string RadioUpgradeFWVersion { get; private set; }

        public ushort RadioTG { get; private set; }

        public Pritatro.Common.Communication.CommonUtil.enumFirmwareFlavor FirmwareFlavor { get; private set; }

        public string LanguagePackVersion { get; private set; }

        public Pritatro.Common.Communication.CommonUtil.enumLanguagePack LanguagePackID { get; private set; }

        public DateTime LastXcmpProgramAttempt { get; set; }

        public DateTime LastCodeplugWriteAttempt { get; set; }

        public XCMPQueueItem(string fwver, ushort talkgroup, DeviceInfo devInfo,
            Pritatro.Common.Communication.CommonUtil.enumFirmwareFlavor fwflavor, string lpkVersion,
            Pritatro.Common.Communication.CommonUtil.enumLanguagePack lpkID)
        {
            FwdlRadioDeviceInfo = devInfo.CloneDevInfo(devInfo);
            RadioUpgradeFWVersion = fwver;
            RadioTG = talkgroup;
            FirmwareFlavor = fwflavor;
            LanguagePackVersion = lpkVersion;
            LanguagePackID = lpkID;

            // Both stamps start at the default DateTime, its minimum value, so the first
            // WaitDurationExpired check sees a span of many years and the entry is due at once.
            LastXcmpProgramAttempt = new DateTime();
            LastCodeplugWriteAttempt = new DateTime();
        }
    }
}
