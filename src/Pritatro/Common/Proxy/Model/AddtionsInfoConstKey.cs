using System;

namespace Pritatro.Common.Proxy.Model
{
    /// <summary>
    /// Keys for ProxyWorkObject.AdditionInfoList that hold session ids as strings.
    /// </summary>
    [Serializable]
    public enum AddtionsInfoConstKey
    {
        WRITE_SESSION_ID,
        READ_SESSION_ID,
        // The session id is one key, named differently by the parts that write and read it.
        SessionID = WRITE_SESSION_ID,
        SessionId = WRITE_SESSION_ID,
        CONSTKEYSessionIdForJobList = WRITE_SESSION_ID,
        BirsSessionId = WRITE_SESSION_ID
    }
}
