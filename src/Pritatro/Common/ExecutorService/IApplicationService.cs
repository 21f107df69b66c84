namespace Pritatro.Common.ExecutorService
{
    /// <summary>
    /// A host (device programmer or job processor) run in one of the three running modes.
    /// </summary>
    public interface IApplicationService
    {
        string ApplicationName { get; }
        void RunInConsole(string[] args);
        void RunInWindowsService();
        void RunInConfigUI();
    }

    /// <summary>
    /// Builds the host of the configured host type.
    /// </summary>
    public interface IApplicationServiceFactory
    {
        IApplicationService Create();
    }
}
