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
        READ_SESSION_ID
    }
}
