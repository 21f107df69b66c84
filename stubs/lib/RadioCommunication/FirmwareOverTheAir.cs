// Stand-in for the over-the-air firmware download inside the simulated radios (the radio side of the
// GDG broadcast). The GDG stand-in (stubs/StandIns/Gateways) puts each broadcast "on the air" as a
// file "<talkgroup>.broadcast" in the folder "air" of the radio folder (key=value lines: Talkgroup,
// SessionID, FileID, Version, FirmwareType, StartedOn, File) and removes it when the broadcast stops.
// A radio told a talkgroup and version (SetFWDLConfig) receives while a broadcast of that version is
// on that talkgroup: DownloadPercent grows with the time heard, FwdlDownloadSeconds (radio key,
// default 120) for the whole bundle. At 100 % the radio installs the new firmware once the broadcast
// has ended or FwdlInstallAfterSeconds (default 300) have passed: FirmwareVersion becomes the new
// version, PendingBBFSuiteVersion 00.00.00, DownloadPercent 0; with FwdlInstall=reject the user
// refuses it and the radio keeps its firmware. The radio file keeps FwdlTalkgroup, FwdlHeardUntil,
// FwdlReceivedSeconds and FwdlDownloadedAt.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Pritatro.Common.Communication.CommonUtil
{
    internal static class FirmwareOverTheAir
    {
        public const string NoVersion = "00.00.00";

        public static string AirFolder => Path.Combine(SimulatedRadio.Folder, "air");

        /// <summary>
        /// Tunes the radio to a firmware broadcast; the version "R00.00.00" cancels the download.
        /// Versions are kept as the radio reports them, without the leading letter.
        /// </summary>
        public static void SetConfig(SimulatedRadio radio, ushort talkgroup, string fwVersion)
        {
            string version = StripLetter(fwVersion);
            if (string.IsNullOrEmpty(version) || version == NoVersion)
            {
                Reset(radio);
                return;
            }
            if (radio["PendingBBFSuiteVersion"] != version || radio["FwdlTalkgroup"] != talkgroup.ToString(CultureInfo.InvariantCulture))
            {
                radio["DownloadPercent"] = "0";
                radio["FwdlReceivedSeconds"] = "0";
                radio["FwdlDownloadedAt"] = "";
            }
            radio["FwdlTalkgroup"] = talkgroup.ToString(CultureInfo.InvariantCulture);
            radio["PendingBBFSuiteVersion"] = version;
            radio["FwdlHeardUntil"] = SimulatedRadio.Now;
        }

        /// <summary>
        /// Brings the download up to now; returns true when the radio record changed.
        /// </summary>
        public static bool Advance(SimulatedRadio radio)
        {
            string version = radio["PendingBBFSuiteVersion"];
            string talkgroup = radio["FwdlTalkgroup"];
            if (string.IsNullOrEmpty(version) || version == NoVersion || string.IsNullOrEmpty(talkgroup))
            {
                return false;
            }
            DateTime now = DateTime.Now;
            string[] broadcast = OnAir(talkgroup, version);
            int percent = Int(radio["DownloadPercent"]);

            if (percent < 100)
            {
                if (broadcast != null)
                {
                    DateTime from = Time(radio["FwdlHeardUntil"]) ?? now;
                    DateTime started = Time(Value(broadcast, "StartedOn")) ?? now;
                    if (started > from)
                    {
                        from = started;
                    }
                    double received = Double(radio["FwdlReceivedSeconds"]) + Math.Max(0, (now - from).TotalSeconds);
                    double total = Math.Max(1, Double(radio["FwdlDownloadSeconds"], 120));
                    percent = (int)Math.Min(100, Math.Floor(received * 100 / total));
                    radio["FwdlReceivedSeconds"] = received.ToString("0.###", CultureInfo.InvariantCulture);
                    radio["DownloadPercent"] = percent.ToString(CultureInfo.InvariantCulture);
                    if (percent == 100)
                    {
                        radio["FwdlDownloadedAt"] = SimulatedRadio.Now;
                    }
                }
                radio["FwdlHeardUntil"] = SimulatedRadio.Now;
                return true;
            }

            DateTime downloadedAt = Time(radio["FwdlDownloadedAt"]) ?? now;
            if (broadcast != null && (now - downloadedAt).TotalSeconds < Double(radio["FwdlInstallAfterSeconds"], 300))
            {
                return false;
            }
            if (!string.Equals(radio["FwdlInstall"], "reject", StringComparison.OrdinalIgnoreCase))
            {
                string old = radio["FirmwareVersion"] ?? "";
                string letter = old.Length > 0 && char.IsLetter(old[0]) ? old.Substring(0, 1) : "R";
                radio["FirmwareVersion"] = letter + version;
                radio["FwdlInstalledAt"] = SimulatedRadio.Now;
            }
            Reset(radio);
            return true;
        }

        private static void Reset(SimulatedRadio radio)
        {
            radio["PendingBBFSuiteVersion"] = NoVersion;
            radio["DownloadPercent"] = "0";
            radio["FwdlTalkgroup"] = "";
            radio["FwdlReceivedSeconds"] = "0";
            radio["FwdlDownloadedAt"] = "";
        }

        /// <summary>
        /// The broadcast of this version on this talkgroup, as its key=value lines, or null.
        /// </summary>
        private static string[] OnAir(string talkgroup, string version)
        {
            string file = Path.Combine(AirFolder, talkgroup + ".broadcast");
            try
            {
                if (!File.Exists(file))
                {
                    return null;
                }
                string[] lines = File.ReadAllLines(file);
                return Value(lines, "Version") == version ? lines : null;
            }
            catch (IOException)
            {
                return null;
            }
        }

        private static string StripLetter(string version)
        {
            return !string.IsNullOrEmpty(version) && char.IsLetter(version[0]) ? version.Substring(1) : version;
        }

        private static string Value(string[] lines, string key)
        {
            string line = lines.LastOrDefault(l => l.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase));
            return line?.Substring(key.Length + 1).Trim();
        }

        private static int Int(string text)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;
        }

        private static double Double(string text, double fallback = 0)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : fallback;
        }

        private static DateTime? Time(string text)
        {
            return DateTime.TryParseExact(text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value)
                ? value : (DateTime?)null;
        }
    }
}
