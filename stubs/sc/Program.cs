// Stands in for Windows' sc.exe (service control tool) for the two commands the programs run:
//   sc create <name> binPath= <path>          registers a service (exit 1073 when it exists)
//   sc config <name> start= auto|demand|disabled   sets its start mode (exit 1060 when it does not exist)
// A service is the key HKLM\SYSTEM\CurrentControlSet\Services\<name> (values ImagePath, Start) in Mono's
// file-emulated registry, which the ServiceController stand-in reads.
using System;
using Microsoft.Win32;

namespace sc
{
    internal static class Program
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services\";

        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Verwendung: sc create <Dienst> binPath= <Pfad> | sc config <Dienst> start= auto|demand|disabled");
                return 87; // ERROR_INVALID_PARAMETER
            }
            var name = args[1];
            var binPath = Option(args, "binPath=");
            var start = Option(args, "start=");
            if (start != null && StartValue(start) < 0) return 87;
            switch (args[0].ToLowerInvariant())
            {
                case "create":
                    if (binPath == null) return 87;
                    using (var existing = Registry.LocalMachine.OpenSubKey(ServicesKey + name))
                        if (existing != null)
                        {
                            Console.Error.WriteLine("[SC] CreateService FEHLER 1073: Der angegebene Dienst ist bereits vorhanden.");
                            return 1073; // ERROR_SERVICE_EXISTS
                        }
                    using (var key = Registry.LocalMachine.CreateSubKey(ServicesKey + name))
                    {
                        key.SetValue("ImagePath", "\"" + binPath + "\"");
                        key.SetValue("Start", StartValue(start ?? "demand"));
                    }
                    Console.WriteLine("[SC] CreateService ERFOLG");
                    return 0;
                case "config":
                    using (var key = Registry.LocalMachine.OpenSubKey(ServicesKey + name, true))
                    {
                        if (key == null)
                        {
                            Console.Error.WriteLine("[SC] OpenService FEHLER 1060: Der angegebene Dienst ist kein installierter Dienst.");
                            return 1060; // ERROR_SERVICE_DOES_NOT_EXIST
                        }
                        if (binPath != null) key.SetValue("ImagePath", "\"" + binPath + "\"");
                        if (start != null) key.SetValue("Start", StartValue(start));
                    }
                    Console.WriteLine("[SC] ChangeServiceConfig ERFOLG");
                    return 0;
                default:
                    return 87;
            }
        }

        /// <summary>The value after an option such as "start=" (sc expects it as the next argument).</summary>
        private static string Option(string[] args, string option)
        {
            for (int i = 2; i < args.Length - 1; i++)
                if (args[i].Equals(option, StringComparison.OrdinalIgnoreCase)) return args[i + 1];
            return null;
        }

        private static int StartValue(string mode)
        {
            switch (mode.ToLowerInvariant())
            {
                case "boot": return 0;
                case "system": return 1;
                case "auto": return 2;
                case "demand": return 3;
                case "disabled": return 4;
                default: return -1;
            }
        }
    }
}
