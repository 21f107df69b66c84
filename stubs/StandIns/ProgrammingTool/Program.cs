// Stand-in for the outside command-line programming tool that the job processor starts on a job
// (JPBLService): `ProgrammingTool.exe /cruncher read|write|version "<job file>" <PAC> <language>`.
// The job file is the CruncherData the job processor wrote (DataContract XML); the tool rewrites it
// with its result and exits 0, or leaves it alone and exits with a non-zero code. Written from the
// program's callers; not the real tool.
//
// A job with a Template or an archive (arvFile, ctFile) is a template-mode job, any other one a
// configuration-mode job. The codeplug of a radio is the payload of a PBA file (CombineTool: a
// length, the codeplug bytes, the radio's DeviceInfo); a configuration holds it as UTF-8 text
// (Configuration.DBNode), a template as the archive bytes (arvFile).
//   read : pbaFile (the radio's last read) -> Codeplug.CodeplugVersion, Radio.SerialNumber and, in
//          configuration mode, a Configuration whose DBNode is the codeplug; in template mode the
//          archive arvFile and an APXTemplate (without file uuid, so the program uploads it).
//   write: RestoreTargetPbaFile for a restore, else the configuration text or the template archive
//          -> pbaFile, a PBA of that codeplug with the radio's DeviceInfo (from the last PBA if any).
// PROGRAMMINGTOOL_SECONDS=<n> in the environment makes the tool take n seconds more, as a big job
// would (to stop the job processor while the tool runs).
// Exit codes: 0 done, 1 wrong arguments or unreadable job file, 2 a job the tool cannot do (the
// reason is printed): a read without radio data, a write without a configuration text or archive,
// a version job.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Pritatro.Common.CommonLib;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.CommonCPS.Server.EntityModel;

namespace StandIns.ProgrammingTool
{
    public static class Program
    {
        private const int Done = 0;
        private const int BadArguments = 1;
        private const int CannotDo = 2;

        public static int Main(string[] args)
        {
            if (args.Length < 3 || !string.Equals(args[0], "/cruncher", StringComparison.OrdinalIgnoreCase))
            {
                Console.Error.WriteLine("usage: ProgrammingTool.exe /cruncher read|write|version \"<job file>\" [PAC] [language]");
                return BadArguments;
            }
            string mode = args[1].ToLowerInvariant();
            string path = args[2];
            string pac = args.Length > 3 ? args[3] : "";
            string language = args.Length > 4 ? args[4] : "";
            Log(mode + " " + path + " (PAC " + pac + ", language " + language + ")");

            CruncherData data;
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    data = (CruncherData)new DataContractSerializer(typeof(CruncherData)).ReadObject(stream);
                }
            }
            catch (Exception e)
            {
                Log("cannot read the job file: " + e.Message);
                return BadArguments;
            }

            int seconds;
            if (int.TryParse(Environment.GetEnvironmentVariable("PROGRAMMINGTOOL_SECONDS"), out seconds) && seconds > 0)
            {
                Log("working for " + seconds + " s");
                System.Threading.Thread.Sleep(seconds * 1000);
            }

            string reason;
            switch (mode)
            {
                case "read":
                    reason = Read(data);
                    break;
                case "write":
                    reason = Write(data);
                    break;
                case "version":
                    reason = "version jobs are not supported";
                    break;
                default:
                    Log("unknown mode " + mode);
                    return BadArguments;
            }
            if (reason != null)
            {
                Log("cannot do the job: " + reason);
                return CannotDo;
            }

            data.ErrorCode = 0;
            using (var stream = File.Create(path))
            {
                new DataContractSerializer(typeof(CruncherData)).WriteObject(stream, data);
            }
            Log("done");
            return Done;
        }

        private static bool IsTemplateMode(CruncherData data)
        {
            return data.Template != null || data.arvFile != null || data.ctFile != null;
        }

        /// <summary>
        /// Null when done, else why not.
        /// </summary>
        private static string Read(CruncherData data)
        {
            if (data.pbaFile == null || data.pbaFile.Length < 4)
            {
                return "no radio data (pbaFile) in the job";
            }
            byte[] codeplug;
            DeviceInfo device;
            try
            {
                var parts = CombineTool.Decode(data.pbaFile);
                codeplug = parts[0];
                device = (DeviceInfo)CombineTool.ByteArrayToObject(parts[1]);
            }
            catch (Exception e)
            {
                return "the radio data is not a PBA file: " + e.Message;
            }

            if (data.Radio == null)
            {
                data.Radio = new Radio();
            }
            if (string.IsNullOrEmpty(data.Radio.SerialNumber))
            {
                data.Radio.SerialNumber = device.SerialNumber;
            }
            if (!data.Radio.ProductFamily.HasValue)
            {
                data.Radio.ProductFamily = (int)device.Family;
            }
            if (data.Codeplug == null)
            {
                data.Codeplug = new Codeplug();
            }
            data.Codeplug.CodeplugVersion = device.CodeplugVersion;

            string name = "Read from " + device.SerialNumber + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (IsTemplateMode(data))
            {
                data.arvFile = codeplug;
                if (data.Template == null)
                {
                    data.Template = new APXTemplate();
                }
                data.Template.Name = name;
                data.Template.FileUuid = null;
                data.Template.RMFile = null;
            }
            else
            {
                if (data.Configuration == null)
                {
                    data.Configuration = new Configuration { Uuid = Guid.NewGuid() };
                }
                data.Configuration.Name = name;
                data.Configuration.ProductFamily = (ProductFamily)data.Radio.ProductFamily.Value;
                data.Configuration.DBNode = Encoding.UTF8.GetString(codeplug);
            }
            return null;
        }

        private static string Write(CruncherData data)
        {
            if (data.RestoreTargetPbaFile != null)
            {
                data.pbaFile = data.RestoreTargetPbaFile;
                return null;
            }

            byte[] codeplug;
            if (IsTemplateMode(data))
            {
                codeplug = data.arvFile;
                if (codeplug == null || codeplug.Length == 0)
                {
                    return "no template archive (arvFile) in the job";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(data.Configuration?.DBNode))
                {
                    return "no configuration text (Configuration.DBNode) in the job";
                }
                codeplug = Encoding.UTF8.GetBytes(data.Configuration.DBNode);
            }

            DeviceInfo device = null;
            if (data.pbaFile != null && data.pbaFile.Length >= 4)
            {
                try
                {
                    device = (DeviceInfo)CombineTool.ByteArrayToObject(CombineTool.DecodeDeviceInfo(data.pbaFile));
                }
                catch (Exception e)
                {
                    Log("the last PBA is unreadable, the radio record is made from the job: " + e.Message);
                }
            }
            if (device == null)
            {
                if (data.Radio == null || string.IsNullOrEmpty(data.Radio.SerialNumber))
                {
                    return "no radio (serial number) in the job";
                }
                device = new AmpDeviceInfo
                {
                    SerialNumber = data.Radio.SerialNumber,
                    RadioID = data.Radio.SerialNumber,
                    Family = (ProductFamily)(data.Radio.ProductFamily ?? (int)ProductFamily.ASTRO)
                };
            }
            if (!string.IsNullOrEmpty(data.Codeplug?.CodeplugVersion))
            {
                device.CodeplugVersion = data.Codeplug.CodeplugVersion;
            }

            string temp = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(temp, codeplug);
                data.pbaFile = CombineTool.Encode(temp, codeplug.Length, device);
            }
            finally
            {
                File.Delete(temp);
            }
            return null;
        }

        private static void Log(string line)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " ProgrammingTool: " + line);
        }
    }
}
