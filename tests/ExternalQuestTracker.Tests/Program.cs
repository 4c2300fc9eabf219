using System.Reflection;
using Xunit.Runner.InProc.SystemConsole;

namespace ExternalQuestTracker.Tests
{
    /// <summary>
    /// The tests' own entry point: it hands back xunit's result directly, without the runner's
    /// wait for leftover threads that Mono's shutdown races (an abort after a green run).
    /// </summary>
    internal static class Program
    {
        public static int Main(string[] args)
        {
            using (ConsoleRunner runner = new ConsoleRunner(args, Assembly.GetExecutingAssembly()))
            {
                return runner.EntryPoint(null, null).GetAwaiter().GetResult();
            }
        }
    }
}
