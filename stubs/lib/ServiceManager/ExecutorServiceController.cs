// Stand-in for the Windows service manager's record of an installed service (the command line the
// service manager starts it with). This machine has no service manager: no service is registered,
// so the command line is unknown (null).
namespace Pritatro.DPCommon.CommonUtility
{
    public class ExecutorServiceController
    {
        public ExecutorServiceController(string serviceName)
        {
            ServiceName = serviceName;
        }

        public string ServiceName { get; }

        public string CommandLine
        {
            get { return null; }
        }
    }
}
