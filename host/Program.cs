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
                // A typed command with a wrong argument is refused, as a misplaced tap does nothing.
                try { Console.Write(shell.Run(line)); }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
                {
                    Console.WriteLine("Error: " + line + ": " + e.Message);
                }
                if (shell.Quit) break;
            }
            return 0;
        }
    }
}
