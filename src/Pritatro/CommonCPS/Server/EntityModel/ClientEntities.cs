using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Who opens a session on the server (IJobServer.OpenSession): a device programmer (DPInfo)
    /// or a job processor (JPInfo).
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(DPInfo))]
    [KnownType(typeof(JPInfo))]
    public class ClientInfo
    {
        [DataMember] public string ClientId { get; set; }
        [DataMember] public ClientType ClientType { get; set; }
        [DataMember] public PacIdentifier Pac { get; set; }
        [DataMember] public ClientVersion ClientVersion { get; set; }
    }

    [Serializable]
    [DataContract]
    public class DPInfo : ClientInfo
    {
        /// <summary>
        /// ConnectionMethod bits this device programmer serves.
        /// </summary>
        [DataMember] public int ConnectionMethod { get; set; }
        [DataMember] public bool WorkWithPn { get; set; }
        [DataMember] public Guid? HomeGroupUuid { get; set; }
        [DataMember] public int SystemID { get; set; }
        [DataMember] public int CnvGroupNumber { get; set; }

        /// <summary>
        /// A SystemType value.
        /// </summary>
        [DataMember] public int SystemType { get; set; }
    }

    [Serializable]
    [DataContract]
    public class JPInfo : ClientInfo
    {
    }

    /// <summary>
    /// The client's version and the server versions it works with.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ClientVersion
    {
        [DataMember] public string ClientRMVersion { get; set; }
        [DataMember] public List<string> CompatibleServerRMVersions { get; set; }
    }

    /// <summary>
    /// Information about a master system, shown in the configuration window.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SystemInfo
    {
    }
}
