/*
 * Carries a TaskManager reference as a single settable parameter object.
 */
namespace Pritatro.Common.RMServer
{
    class TaskParameter
    {
        #region properties
        #region TaskManager
        public TaskManager TaskManager { get; set; }
        #endregion
        #endregion
    }
}
