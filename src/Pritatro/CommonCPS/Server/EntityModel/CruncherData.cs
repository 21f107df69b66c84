using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// The data of one job processor job: what the server gave, the files fetched for it, and what
    /// the programming tool returns. It is also the job file the tool reads and rewrites.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CruncherData
    {
        [DataMember] public byte[] pbaFile { get; set; }
        [DataMember] public byte[] arvFile { get; set; }
        [DataMember] public byte[] ctFile { get; set; }
        [DataMember] public byte[] RestoreTargetPbaFile { get; set; }

        [DataMember] public Radio Radio { get; set; }
        [DataMember] public Codeplug Codeplug { get; set; }
        [DataMember] public Codeplug LastCodeplug { get; set; }
        [DataMember] public Template Template { get; set; }
        [DataMember] public Configuration Configuration { get; set; }
        [DataMember] public List<JobSummary.TaskSummary> Tasks { get; set; }
        [DataMember] public string ProvTables { get; set; }
        [DataMember] public bool IsMigrationJob { get; set; }
        [DataMember] public bool? IsSROJob { get; set; }

        /// <summary>
        /// Set by the tool; null or 0 is success.
        /// </summary>
        [DataMember] public int? ErrorCode { get; set; }
        [DataMember] public string FeaturesExchangeData { get; set; }
        [DataMember] public string WriteJobUpdateData { get; set; }
        [DataMember] public string InternalUpData { get; set; }

        [DataMember] public Package[] VAPackages { get; set; }
        [DataMember] public Package[] TTSVAPackages { get; set; }
        [DataMember] public Package[] CACertificatePackages { get; set; }
        [DataMember] public Package[] DVRSFilesPackages { get; set; }
        [DataMember] public Dictionary<Package, byte[]> VAPackagesContent { get; set; }
        [DataMember] public Dictionary<Package, byte[]> TTSVAPackagesContent { get; set; }
        [DataMember] public Dictionary<Package, byte[]> CACertificatesPackagesContent { get; set; }
        [DataMember] public Dictionary<Package, byte[]> DVRSFilesContent { get; set; }
    }
}
