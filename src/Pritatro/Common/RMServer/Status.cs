/*
 * Defines states with fixed values from 0 to 6, such as Created, Running, Complete and Faulted.
 */
namespace Pritatro.Common.RMServer
{
	public enum Status
	{
		Empty = 0,
		Created = 1,
		WaitingToRun = 2,
		Running = 3,
		Complete = 4,
		Faulted = 5,
        Obsolete = 6
	}
}
