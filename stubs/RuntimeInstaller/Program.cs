// Stands in for the installers checkNet starts from its folder: dotNetFx45de.exe / dotNetFx45en.exe
// (.NET Framework offline installer, German / English) and vc-de.exe (Visual C++ redistributable).
// They are Windows host programs that can't run here. This one installs nothing: it says so and ends
// with exit code 1, so checkNet goes on to its re-check of the registry.
using System;
using System.IO;

namespace RuntimeInstaller
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Console.WriteLine(Path.GetFileName(Environment.GetCommandLineArgs()[0]) + ": nothing installed (stand-in).");
            return 1;
        }
    }
}
