// Stand-in for the radio communication library's parameter and event types (start parameters,
// session parameters, radio parameters, boot info, device events).
using System;
using System.Collections.Generic;

namespace Pritatro.Common.Communication.CommonUtil
{
    public class InitializedParameters
    {
        public ProductFamily deviceFamilySet { get; set; }
        public WorkMode workMode { get; set; }
        public string LogFolder { get; set; }
        public string VRFolder { get; set; }
    }

    /// <summary>
    /// Options of OpenSession: the session this one follows and the TLS pre-shared key.
    /// </summary>
    public class SessionParameter
    {
        public ushort PreviousSessionID { get; private set; }
        public bool UsePreviousSession { get; private set; }
        public string Psk { get; set; }

        public SessionParameter(ushort previousSessionId)
        {
            PreviousSessionID = previousSessionId;
        }

        public SessionParameter(ushort previousSessionId, bool usePreviousSession, string psk)
        {
            PreviousSessionID = previousSessionId;
            UsePreviousSession = usePreviousSession;
            Psk = psk;
        }
    }

    /// <summary>
    /// Parameters asked of a radio; ReadRadioParameters fills in the values.
    /// </summary>
    public class RadioParameterPairs : Dictionary<RadioParameterType, string>
    {
        public void AddRadioParams(RadioParameterType type)
        {
            this[type] = null;
        }
    }

    public class AuthenticationInfo
    {
    }

    public class ARSServerList
    {
        public string Name { get; private set; }
        public RecordType RecordType { get; private set; }

        public ARSServerList(string name, RecordType recordType)
        {
            Name = name;
            RecordType = recordType;
        }
    }

    public class BootDebugInfo
    {
        public ProcessorMode CurrentMode { get; set; }
    }

    public class DeviceEventArgs : EventArgs
    {
        public DeviceInfo DeviceInfo { get; private set; }

        public DeviceEventArgs(DeviceInfo deviceInfo)
        {
            DeviceInfo = deviceInfo;
        }
    }

    public class SwitchOverEventArgs : EventArgs
    {
        public DeviceInfo DeviceInfo { get; private set; }

        public SwitchOverEventArgs(DeviceInfo deviceInfo)
        {
            DeviceInfo = deviceInfo;
        }
    }

    /// <summary>
    /// One shared instance of T per process.
    /// </summary>
    public class SingletonBase<T> where T : class, new()
    {
        private static readonly Lazy<T> _instance = new Lazy<T>(() => new T());

        public static T Instance()
        {
            return _instance.Value;
        }
    }
}
