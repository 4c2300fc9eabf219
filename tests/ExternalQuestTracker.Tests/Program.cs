using System;
using System.IO;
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
            // The tests run on a 144 DPI (150 %) display, where the toolbar's offset from the main
            // window is scaled; libgdiplus takes the DPI from the Xft.dpi resource.
            string resources = Path.Combine(Path.GetTempPath(), "eqt-tests.Xdefaults");
            File.WriteAllText(resources, "Xft.dpi: 144\n");
            Environment.SetEnvironmentVariable("XENVIRONMENT", resources);
            using (ConsoleRunner runner = new ConsoleRunner(args, Assembly.GetExecutingAssembly()))
            {
                return runner.EntryPoint(null, null).GetAwaiter().GetResult();
            }
        }
    }
}
