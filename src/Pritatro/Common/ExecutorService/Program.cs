/*
 * Forwards program start, Autofac container setup and executor runs to MainProgram, and its public
 * members let other code build a container and run with it.
 */
using Autofac;

namespace Pritatro.Common.ExecutorService
{
	public static class Program
	{
		private static void Main(string[] args)
		{
			MainProgram.Main(args);
		}

		public static IContainer ConfigureApplicationAndCreateDependencyContainer(string[] args)
		{
			return MainProgram.ConfigureApplicationAndCreateDependencyContainer(args);
		}

		public static void RunExecutor(IContainer container, params string[] args)
		{
			MainProgram.RunExecutor(container, args);
		}
	}
}
