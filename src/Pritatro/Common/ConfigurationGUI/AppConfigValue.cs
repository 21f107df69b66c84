namespace Pritatro.Common.ConfigurationGUI
{
    /// <summary>
    /// Values the window hands back to whoever opened it. NeedConfirm is null when the
    /// confirmation setting was not decided on the last save.
    /// </summary>
    public class AppConfigValue
    {
        public bool? NeedConfirm { get; set; }
    }

    /// <summary>
    /// State of loading the radio groups from the management server.
    /// </summary>
    public enum GetGroupNamesStatus
    {
        NotStarted,
        InProgress,
        Success,
        Failed
    }
}
