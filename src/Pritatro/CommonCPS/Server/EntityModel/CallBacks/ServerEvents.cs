using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.CommonCPS.Server.EntityModel.CallBacks
{
    /// <summary>
    /// Events the server pushes to a client (IServerCallback.OnServerEvent).
    /// </summary>
    [Serializable]
    [DataContract]
    public class ClientEventInfo
    {
        [DataMember] public List<EventEntry> EventEntries { get; set; }
    }

    /// <summary>
    /// One event. EventArgs is the job uuid as a string, a JobSummary or a List of JobSummary.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(JobSummary))]
    [KnownType(typeof(List<JobSummary>))]
    public class EventEntry
    {
        [DataMember] public ClientEventType EventType { get; set; }
        [DataMember] public object EventArgs { get; set; }
    }

    /// <summary>
    /// Server events for management clients (IServerCallback.OnRMServerEvent); the executors
    /// ignore them.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ServerEventInfo
    {
    }
}
