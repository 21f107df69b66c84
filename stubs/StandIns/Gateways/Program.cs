/*
 * Starts the gateways on two folders, with ports optional.
 */
using System;

namespace StandIns
{
    /// <summary>
    /// Gateways.exe dataFolder radioFolder [gdgPort pmPort pnPort]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Gateways.exe <dataFolder> <radioFolder> [gdgPort pmPort pnPort]");
                Environment.Exit(2);
            }
            if (args.Length >= 5)
            {
                Gateways.Run(args[0], args[1], int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]));
            }
            Gateways.Run(args[0], args[1]);
        }
    }
}
