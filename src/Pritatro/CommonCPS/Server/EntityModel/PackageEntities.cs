using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// A file stored on the server. HashCode is the SHA-256 of the content as hex; CacheCode
    /// changes whenever the content does.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RMFile
    {
        [DataMember] public Guid Uuid { get; set; }
        [DataMember] public int? Length { get; set; }
        [DataMember] public string HashCode { get; set; }
        [DataMember] public string CacheCode { get; set; }

        /// <summary>
        /// Local path of a file not uploaded yet.
        /// </summary>
        [DataMember] public string Url { get; set; }
    }

    /// <summary>
    /// A package (voice announcement, language pack, certificate, ...) kept in a template or
    /// codeplug; its content is the file FileUuid, or RMFile before upload.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(PCRPackage))]
    [KnownType(typeof(PCRVoiceAnnouncement))]
    [KnownType(typeof(PCRLanguagePack))]
    [KnownType(typeof(ASTROVoiceAnnouncement))]
    [KnownType(typeof(ASTROTTSVoiceAnnouncement))]
    [KnownType(typeof(ASTROCACertificates))]
    public class Package
    {
        [DataMember] public Guid? FileUuid { get; set; }
        [DataMember] public RMFile RMFile { get; set; }
        [DataMember] public string PackageName { get; set; }
    }

    [Serializable]
    [DataContract]
    [KnownType(typeof(PCRVoiceAnnouncement))]
    [KnownType(typeof(PCRLanguagePack))]
    public class PCRPackage : Package
    {
        [DataMember] public string PackageID { get; set; }
        [DataMember] public string PackageVersion { get; set; }
        [DataMember] public DateTime CreatedDate { get; set; }
        [DataMember] public DateTime ModifiedDate { get; set; }
    }

    [Serializable]
    [DataContract]
    public class PCRVoiceAnnouncement : PCRPackage
    {
    }

    [Serializable]
    [DataContract]
    public class PCRLanguagePack : PCRPackage
    {
        /// <summary>
        /// A LanguagePackFamily value.
        /// </summary>
        [DataMember] public int? LanguagePackFamily { get; set; }
    }

    [Serializable]
    [DataContract]
    public class ASTROVoiceAnnouncement : Package
    {
    }

    [Serializable]
    [DataContract]
    public class ASTROTTSVoiceAnnouncement : Package
    {
    }

    [Serializable]
    [DataContract]
    public class ASTROCACertificates : Package
    {
    }

    /// <summary>
    /// Finds a stored PCR package by name and version.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(PCRVoiceAnnouncementRequest))]
    [KnownType(typeof(PCRLanguagePackRequest))]
    public class PCRPackageRequest
    {
        [DataMember] public string PackageName { get; set; }
        [DataMember] public string PackageVersion { get; set; }
    }

    [Serializable]
    [DataContract]
    public class PCRVoiceAnnouncementRequest : PCRPackageRequest
    {
    }

    [Serializable]
    [DataContract]
    public class PCRLanguagePackRequest : PCRPackageRequest
    {
        [DataMember] public string PackageID { get; set; }

        /// <summary>
        /// A LanguagePackFamily value.
        /// </summary>
        [DataMember] public int? LanguagePackFamily { get; set; }
    }

    [Serializable]
    [DataContract]
    public class PCRLanguagePackSummary
    {
        [DataMember] public string PackageVersion { get; set; }
    }

    /// <summary>
    /// One entry of the language setting sent to a radio (as JSON).
    /// </summary>
    [Serializable]
    [DataContract]
    public class LanguageSettingDesc
    {
        [DataMember] public string LanguageID { get; set; }
    }
}
