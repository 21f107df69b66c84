using System;
using System.Runtime.Serialization;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// A stored server entity; Timestamp is its row version.
    /// </summary>
    public interface IEntity
    {
        byte[] Timestamp { get; set; }
    }

    public static class EntityExtensions
    {
        /// <summary>
        /// The entity's own type, which SummaryFieldDefinition attributes name.
        /// </summary>
        public static Type GetEntityType(this IEntity entity)
        {
            return entity.GetType();
        }
    }

    /// <summary>
    /// Marks a summary column copied from the property SourceEntityPropertyName of an entity of
    /// type SourceEntityType (or a subclass).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SummaryFieldDefinition : Attribute
    {
        public Type SourceEntityType { get; set; }
        public string SourceEntityPropertyName { get; set; }
    }

    /// <summary>
    /// One row of the server's radio list.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RadioSummary : IEntity
    {
        [DataMember] public byte[] Timestamp { get; set; }
        [DataMember] public string GroupName { get; set; }
        [DataMember] public string IPProgramSystemAlias { get; set; }
        [DataMember] public IPProgramSystemType? IPProgramSystemType { get; set; }
        [DataMember] public byte[] LastJobTimestamp { get; set; }
        [DataMember] public string LastJobName { get; set; }
        [DataMember] public JobType JobType { get; set; }
        [DataMember] public bool IsHasPba { get; set; }
        [DataMember] public byte[] WorkingCodeplugTimestamp { get; set; }
        [DataMember] public string TemplateName { get; set; }
        [DataMember] public byte[] TemplateTimestamp { get; set; }
        [DataMember] public Guid? ConfigurationUuid { get; set; }
        [DataMember] public string ConfigurationOptionsList { get; set; }
        [DataMember] public string ConfigurationName { get; set; }
        [DataMember] public int? OriginalConfigurationVersionStamp { get; set; }
        [DataMember] public int? CurrentConfigurationVersionStamp { get; set; }
    }

    /// <summary>
    /// The IP programming system a radio belongs to.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(IPProgramSystemOther))]
    [KnownType(typeof(IPProgramSystemDMR3))]
    [KnownType(typeof(IPProgramSystemLE))]
    public class IPProgramSystem : IEntity
    {
        [DataMember] public byte[] Timestamp { get; set; }
    }

    [Serializable]
    [DataContract]
    public class IPProgramSystemOther : IPProgramSystem
    {
    }

    [Serializable]
    [DataContract]
    public class IPProgramSystemDMR3 : IPProgramSystem
    {
    }

    [Serializable]
    [DataContract]
    public class IPProgramSystemLE : IPProgramSystem
    {
    }

    /// <summary>
    /// A radio's last read or write job.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReadWriteJob : IEntity
    {
        [DataMember] public byte[] Timestamp { get; set; }
        [DataMember] public JobContainer JobContainer { get; set; }
    }

    /// <summary>
    /// The job a read or write job belongs to.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JobContainer
    {
        [DataMember] public string JobName { get; set; }
        [DataMember] public JobType JobType { get; set; }
    }
}
