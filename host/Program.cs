using System;

namespace Host
{
    /// <summary>
    /// dotnet run --project host [main|tween|cpitest]: builds the scene, then runs the typed commands
    /// (see Shell) from standard input until `quit` or the end of the input.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var shell = new Shell(args.Length > 0 ? args[0] : "main");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.Write(shell.Run(line));
                if (shell.Quit) break;
            }
            return 0;
        }
    }
}
