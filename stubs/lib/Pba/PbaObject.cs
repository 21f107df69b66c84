// Stand-in for the codeplug archive (PBA) library: the container that carries a radio's codeplug,
// the firmware images and language packs of an upgrade, and the files they refer to. The archive
// is stored as JSON (codeplug bytes as base64). A file that is not such a JSON document is taken
// as raw codeplug bytes, so a plain codeplug file can be handed to the program as an archive.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Pritatro.Common.Communication.Pba
{
    [Serializable]
    public class PbaObject
    {
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            Formatting = Formatting.Indented
        };

        public CodeplugInfo CodeplugData { get; set; }
        public UpdateInfo UpdateData { get; set; } = new UpdateInfo();
        public List<ValidationField> ValidationFields { get; set; } = new List<ValidationField>();
        public List<string> ValidationInfos { get; set; } = new List<string>();
        public LanguagePackData LanguagePackData { get; set; }
        public List<FileSet> FileSetList { get; set; } = new List<FileSet>();

        public static PbaObject DeserializeFrom(string filePath)
        {
            return DeserializeFromBytes(File.ReadAllBytes(filePath), false);
        }

        /// <summary>
        /// The flag is always false at the callers; this stand-in does not use it.
        /// </summary>
        public static PbaObject DeserializeFromBytes(byte[] data, bool flag)
        {
            string text = Encoding.UTF8.GetString(data).TrimStart('\uFEFF', ' ', '\t', '\r', '\n');
            if (!text.StartsWith("{", StringComparison.Ordinal))
            {
                return new PbaObject { CodeplugData = new CodeplugInfo { Content = data } };
            }
            return JsonConvert.DeserializeObject<PbaObject>(text, JsonSettings);
        }

        public byte[] SerializeToBytes()
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this, JsonSettings));
        }

        /// <summary>
        /// Writes the archive to filePath and returns its length in bytes.
        /// </summary>
        public long Serialize(string filePath)
        {
            byte[] data = SerializeToBytes();
            File.WriteAllBytes(filePath, data);
            return data.LongLength;
        }

        private IEnumerable<FileItem> AllFileItems()
        {
            return FileSetList.Where(s => s.FileItemsList != null).SelectMany(s => s.FileItemsList);
        }

        /// <summary>
        /// The packages the archive refers to by id and that are not on disk yet: id → current path.
        /// </summary>
        public Dictionary<string, string> FindFiles()
        {
            var files = new Dictionary<string, string>();
            foreach (FileItem item in AllFileItems())
            {
                if (!string.IsNullOrEmpty(item.Id) && item.Data == null
                    && (string.IsNullOrEmpty(item.FilePath) || !File.Exists(item.FilePath)))
                {
                    files[item.Id] = item.FilePath;
                }
            }
            return files;
        }

        /// <summary>
        /// Points the items with the given ids at the given local paths.
        /// </summary>
        public void ReplaceFilesPath(Dictionary<string, string> idToPath)
        {
            foreach (FileItem item in AllFileItems())
            {
                if (item.Id != null && idToPath.ContainsKey(item.Id))
                {
                    item.FilePath = idToPath[item.Id];
                }
            }
        }

        /// <summary>
        /// Writes the files held in memory into folder (named by id) and points the items at them.
        /// True if any file was written.
        /// </summary>
        public bool GenerateFileFromMemory(string folder)
        {
            bool changed = false;
            foreach (FileItem item in AllFileItems().Where(i => i.Data != null))
            {
                Directory.CreateDirectory(folder);
                item.FilePath = Path.Combine(folder, string.IsNullOrEmpty(item.Id) ? Guid.NewGuid().ToString("N") : item.Id);
                File.WriteAllBytes(item.FilePath, item.Data);
                item.Data = null;
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// Adds the firmware packages (old image path → package id) to the "BBF" file set, to be
        /// downloaded like the other files.
        /// </summary>
        public void AddBBFFilesPath(Dictionary<string, string> firmwares)
        {
            FileSet bbf = FileSetList.FirstOrDefault(s => s.Name == "BBF");
            if (bbf == null)
            {
                bbf = new FileSet { Name = "BBF" };
                FileSetList.Add(bbf);
            }
            foreach (string id in firmwares.Values)
            {
                bbf.FileItemsList.Add(new FileItem { Id = id });
            }
        }

        /// <summary>
        /// Replaces memory-image paths (old → new).
        /// </summary>
        public void ReplaceFilesPathWithMemoryImages(Dictionary<string, string> firmwares)
        {
            foreach (RadioImage image in UpdateData.MemoryImages)
            {
                if (image.FilePath != null && firmwares.ContainsKey(image.FilePath))
                {
                    image.FilePath = firmwares[image.FilePath];
                }
            }
        }
    }

    /// <summary>
    /// The codeplug: its version, the radio session it was read or written in, and its bytes.
    /// </summary>
    [Serializable]
    public class CodeplugInfo
    {
        public string CPVersion { get; set; }
        public ushort ArchiveSessionID { get; set; }
        public byte[] Content { get; set; }
    }

    /// <summary>
    /// An upgrade: the firmware version it installs and its images.
    /// </summary>
    [Serializable]
    public class UpdateInfo
    {
        public string FirmwareVersion { get; set; }
        public List<RadioImage> MemoryImages { get; set; } = new List<RadioImage>();
    }

    [Serializable]
    public class RadioImage
    {
        public enum UpdateFileType
        {
            RUS,
            FIRMWARE_REFERENCE,
            ASTRO_BBF
        }

        public UpdateFileType FileType { get; set; }
        public string FilePath { get; set; }

        public RadioImage(UpdateFileType fileType, string filePath)
        {
            FileType = fileType;
            FilePath = filePath;
        }

        public static RadioImage GetImageFromList(List<RadioImage> images, UpdateFileType fileType)
        {
            return images?.FirstOrDefault(i => i.FileType == fileType);
        }
    }

    public enum ValidateCode
    {
        JobValidate,
        JobValidatePass
    }

    [Serializable]
    public class ValidationField
    {
        public string Name { get; set; }
        public ValidateCode BypassValidateWiredJob { get; set; }
    }

    [Serializable]
    public class FileSet
    {
        public string Name { get; set; }
        public List<FileItem> FileItemsList { get; set; } = new List<FileItem>();
    }

    /// <summary>
    /// A file of the archive: a package id, its local path once present, or its bytes in memory.
    /// </summary>
    [Serializable]
    public class FileItem
    {
        public string Id { get; set; }
        public string FilePath { get; set; }
        public byte[] Data { get; set; }
    }

    [Serializable]
    public class LanguagePackData
    {
        public List<LanguagePackBase> LanguagePacks { get; set; } = new List<LanguagePackBase>();
    }

    [Serializable]
    public class LanguagePackBase
    {
        public string sourceFilePath { get; set; }
    }

    [Serializable]
    public class PcrLanguagePackInfo : LanguagePackBase
    {
        public string PackID { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }

        public string GetVersionString()
        {
            return Version;
        }
    }
}
