/*
 * Data contracts for a managed radio and what the server stores for it. A Radio links to its
 * group, IP programming system, last read or write job and working codeplug, and that codeplug
 * points to the template or configuration it came from. Radio, Group, Codeplug, Template and
 * Configuration implement IEntity, so each carries a Timestamp row version, which the subclasses
 * inherit. Codeplug and Template list their subclasses as known types, so a DataContractSerializer
 * can carry an APX, Matrix or PBB codeplug, or an APX or Matrix template, in a member declared as
 * the base type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// A managed radio.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Radio : IEntity
    {
        [DataMember] public byte[] Timestamp { get; set; }
        [DataMember] public string SerialNumber { get; set; }
        [DataMember] public string DeviceID { get; set; }

        /// <summary>
        /// A ProductFamily value.
        /// </summary>
        [DataMember] public int? ProductFamily { get; set; }
        /// <summary>
        /// These members are full objects, so they travel inside the Radio when it is serialized.
        /// </summary>
        [DataMember] public Group Group { get; set; }
        [DataMember] public IPProgramSystem IPProgramSystem { get; set; }
        [DataMember] public ReadWriteJob LastJob { get; set; }
        [DataMember] public Codeplug WorkingCodeplug { get; set; }
    }

    /// <summary>
    /// A group of radios on the server.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Group : IEntity
    {
        [DataMember] public byte[] Timestamp { get; set; }
        [DataMember] public Guid Uuid { get; set; }
        [DataMember] public string Name { get; set; }
    }

    /// <summary>
    /// A radio's contents as stored on the server: the PBA file FileUuid, made from a template
    /// (archive) or a configuration.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(APXCodeplug))]
    [KnownType(typeof(MatrixCodeplug))]
    [KnownType(typeof(PBBCodeplug))]
    public class Codeplug : IEntity
    {
        [DataMember] public byte[] Timestamp { get; set; }
        [DataMember] public Guid? FileUuid { get; set; }
        [DataMember] public Guid? LastSetJobUuid { get; set; }
        [DataMember] public string CodeplugVersion { get; set; }
        [DataMember] public Template Template { get; set; }
        [DataMember] public Configuration Configuration { get; set; }
        /// <summary>
        /// This is a separate nullable member, so it can be set while Configuration is null.
        /// </summary>
        [DataMember] public Guid? ConfigurationUuid { get; set; }
        [DataMember] public string ConfigurationOptionsList { get; set; }
    }

    [Serializable]
    [DataContract]
    public class APXCodeplug : Codeplug
    {
        /// <summary>
        /// Each package kind gets its own typed list, and every element still has Package's
        /// FileUuid and RMFile.
        /// </summary>
        [DataMember] public List<ASTROVoiceAnnouncement> ASTROVoiceAnnouncements { get; set; }
        [DataMember] public List<ASTROTTSVoiceAnnouncement> ASTROTTSVoiceAnnouncements { get; set; }
        [DataMember] public List<ASTROCACertificates> ASTROCACertificates { get; set; }
    }

    [Serializable]
    [DataContract]
    public class MatrixCodeplug : Codeplug
    {
        [DataMember] public List<PCRVoiceAnnouncement> PCRVoiceAnnouncements { get; set; }
        [DataMember] public List<PCRLanguagePack> PCRLanguagePacks { get; set; }
        /// <summary>
        /// This is the enum type, while PCRLanguagePack.LanguagePackFamily keeps the same kind of
        /// value as a nullable int.
        /// </summary>
        [DataMember] public LanguagePackFamily LanguagePackFamily { get; set; }
        [DataMember] public string LanguageSetting { get; set; }
    }

    /// <summary>
    /// Adds no members. It is listed as a known type on Codeplug, so the PBB subtype survives
    /// serialization.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PBBCodeplug : Codeplug
    {
    }

    /// <summary>
    /// A template: the archive file FileUuid (or RMFile before upload).
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(APXTemplate))]
    [KnownType(typeof(MatrixTemplate))]
    public class Template : IEntity
    {
        [DataMember] public byte[] Timestamp { get; set; }
        [DataMember] public Guid? FileUuid { get; set; }
        [DataMember] public RMFile RMFile { get; set; }
        [DataMember] public string Name { get; set; }
    }

    [Serializable]
    [DataContract]
    public class APXTemplate : Template
    {
        /// <summary>
        /// Declared as List&lt;Package&gt;. Package's known-type list lets an element of any listed
        /// subclass deserialize as that subclass.
        /// </summary>
        [DataMember] public List<Package> ASTRODVRSFiles { get; set; }
    }

    [Serializable]
    [DataContract]
    public class MatrixTemplate : Template
    {
        /// <summary>
        /// Uses the same package lists and family as MatrixCodeplug.
        /// </summary>
        [DataMember] public List<PCRVoiceAnnouncement> PCRVoiceAnnouncements { get; set; }
        [DataMember] public List<PCRLanguagePack> PCRLanguagePacks { get; set; }
        [DataMember] public LanguagePackFamily LanguagePackFamily { get; set; }
    }

    /// <summary>
    /// A radio configuration (configuration-mode jobs): DBNode is the codeplug text.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Configuration : IEntity
    {
        [DataMember] public byte[] Timestamp { get; set; }
        [DataMember] public Guid Uuid { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public ProductFamily ProductFamily { get; set; }
        [DataMember] public string DBNode { get; set; }
        /// <summary>
        /// ConfigurationExt does not implement IEntity, so it has no Timestamp of its own.
        /// </summary>
        [DataMember] public ConfigurationExt ConfigurationExt { get; set; }
    }

    [Serializable]
    [DataContract]
    public class ConfigurationExt
    {
        [DataMember] public int? VersionStamp { get; set; }
    }
}
