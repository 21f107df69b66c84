// Stand-in for the radios themselves: each simulated radio is one "<name>.radio" file of
// key=value lines in the radio folder (appSettings key StandIn.RadioFolder of the exe's .config,
// default "radios" beside the exe). Adding the file attaches the radio, deleting it detaches it.
// Keys (only SerialNumber is required; lines starting with # are comments):
//   SerialNumber, ModelNumber, RadioID (default: the serial number), ConnectionType (a
//   ConnectionType name, default USB), Family (a ProductFamily name, default ASTRO),
//   FirmwareVersion, CodeplugVersion, Codeplug (base64) or CodeplugFile (a file beside the .radio
//   file holding the raw bytes), PasswordState, ProcessorType (AP, or BP for a radio in boot mode),
//   BpFirmwareVersion, ActiveCodeplugNumber, TlsPsk (true/false), IPAddress, OtapConnectionType,
//   RadioBBFSuiteVersion, PendingBBFSuiteVersion, DownloadPercent, FriendlyName, DeploySeconds (how
//   long the radio takes to take over what a session wrote, when the session closes; default 0).
// The stand-in writes back Codeplug/CodeplugFile, CodeplugVersion, FirmwareVersion, PasswordState,
// PasswordResetTime, FwdlTalkgroup, PendingBBFSuiteVersion, ProcessorType and LastSession. A write
// of the codeplug that the radio holds already is answered WRITE_RADIO_IDENTICAL and changes nothing.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Pritatro.Common.Communication.CommonUtil
{
    internal class SimulatedRadio
    {
        private readonly List<string> _lines;

        public string FilePath { get; private set; }

        private SimulatedRadio(string filePath, List<string> lines)
        {
            FilePath = filePath;
            _lines = lines;
        }

        /// <summary>
        /// The folder of the radio files.
        /// </summary>
        public static string Folder
        {
            get
            {
                string folder = null;
                try
                {
                    folder = ConfigurationManager.AppSettings["StandIn.RadioFolder"];
                }
                catch (ConfigurationErrorsException)
                {
                }
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(folder) ? "radios" : folder);
            }
        }

        /// <summary>
        /// The radios attached now; files that cannot be read or have no serial number are skipped.
        /// </summary>
        public static List<SimulatedRadio> LoadAll()
        {
            var radios = new List<SimulatedRadio>();
            if (!Directory.Exists(Folder))
            {
                return radios;
            }
            foreach (string file in Directory.GetFiles(Folder, "*.radio").OrderBy(f => f, StringComparer.Ordinal))
            {
                try
                {
                    var radio = new SimulatedRadio(file, File.ReadAllLines(file).ToList());
                    if (!string.IsNullOrEmpty(radio.SerialNumber))
                    {
                        radios.Add(radio);
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return radios;
        }

        /// <summary>
        /// The attached radio whose serial number or radio id is id, or null.
        /// </summary>
        public static SimulatedRadio Find(string id)
        {
            List<SimulatedRadio> radios = LoadAll();
            return radios.FirstOrDefault(r => r.SerialNumber == id) ?? radios.FirstOrDefault(r => r.RadioID == id);
        }

        public string this[string key]
        {
            get
            {
                string prefix = key + "=";
                string line = _lines.LastOrDefault(l => l.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
                return line == null ? null : line.Substring(prefix.Length).Trim();
            }
            set
            {
                string prefix = key + "=";
                int index = _lines.FindLastIndex(l => l.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                {
                    _lines.Add(prefix + value);
                }
                else
                {
                    _lines[index] = prefix + value;
                }
            }
        }

        public string SerialNumber => this["SerialNumber"];
        public string RadioID => string.IsNullOrEmpty(this["RadioID"]) ? SerialNumber : this["RadioID"];

        public ConnectionType ConnectionType => Parse(this["ConnectionType"], ConnectionType.USB);

        public bool Matches(int connectionType)
        {
            return connectionType == 0 || ((int)ConnectionType & connectionType) != 0;
        }

        public byte[] Codeplug
        {
            get
            {
                string file = this["CodeplugFile"];
                if (!string.IsNullOrEmpty(file))
                {
                    string path = Path.Combine(Path.GetDirectoryName(FilePath), file);
                    return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
                }
                return Convert.FromBase64String(this["Codeplug"] ?? "");
            }
            set
            {
                string file = this["CodeplugFile"];
                if (!string.IsNullOrEmpty(file))
                {
                    File.WriteAllBytes(Path.Combine(Path.GetDirectoryName(FilePath), file), value);
                }
                else
                {
                    this["Codeplug"] = Convert.ToBase64String(value);
                }
            }
        }

        /// <summary>
        /// A fresh record of the radio. The simulated radios have an application and a boot
        /// processor, so they report themselves as AmpDeviceInfo.
        /// </summary>
        public AmpDeviceInfo ToDeviceInfo()
        {
            var info = new AmpDeviceInfo();
            info.SerialNumber = SerialNumber;
            info.RadioID = RadioID;
            info.ModelNumber = this["ModelNumber"];
            info.SoftwareVersion = this["FirmwareVersion"];
            info.CodeplugVersion = this["CodeplugVersion"];
            info.RadioBBFSuiteVersion = this["RadioBBFSuiteVersion"];
            info.PendingBBFSuiteVersion = this["PendingBBFSuiteVersion"];
            info.DownloadPercent = int.TryParse(this["DownloadPercent"], out int percent) ? percent : 0;
            info.Family = Parse(this["Family"], ProductFamily.ASTRO);
            info.RadioState = RadioState.DS18;
            info.ConnectionInfo = new ConnectionInfo
            {
                ConnectionType = ConnectionType,
                UniqueAddress = this["IPAddress"] ?? SerialNumber,
                IsTlsPskCompatible = string.Equals(this["TlsPsk"], "true", StringComparison.OrdinalIgnoreCase),
                OtapConnectionType = Parse(this["OtapConnectionType"], OTAPConnectionType.NONE),
                DeviceInstance = ConnectionType + "\\" + SerialNumber
            };
            info.ProcessorType = Parse(this["ProcessorType"], ProcessorType.AP);
            info.BpFirmwareVersion = this["BpFirmwareVersion"];
            info.ActiveCodeplugNumber = int.TryParse(this["ActiveCodeplugNumber"], out int active) ? active : 0;
            return info;
        }

        /// <summary>
        /// Writes the record back; a radio whose file is gone has been detached meanwhile.
        /// </summary>
        public void Save()
        {
            if (!File.Exists(FilePath))
            {
                throw new Pritatro.Common.CustomException.CommonException(Pritatro.Common.CustomException.CommonErrorCode.OP_DEVICE_LOST,
                    "Radio detached: " + SerialNumber);
            }
            File.WriteAllLines(FilePath, _lines);
        }

        public SimulatedRadio Copy()
        {
            return new SimulatedRadio(FilePath, new List<string>(_lines));
        }

        public static string Now => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        private static TEnum Parse<TEnum>(string text, TEnum fallback) where TEnum : struct
        {
            return Enum.TryParse(text, true, out TEnum value) ? value : fallback;
        }
    }
}
