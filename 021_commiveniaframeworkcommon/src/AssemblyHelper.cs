using System;
using System.IO;
using System.Reflection;
using com.mivenia.framework.common.logging;
using Microsoft.Win32;

namespace com.mivenia.framework.common
{
    /// <summary>
    /// All getters call GetExecutingAssembly, so they describe the assembly that holds this class,
    /// which need not be the program's entry assembly.
    /// </summary>
    public static class AssemblyHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Assembly));

        public static string AssemblyTitle
        {
            get
            {
                // The tracer is disposed when the using block ends, so the early return of a
                // non-empty title leaves the traced section as well.
                using (LogManager.GetTracer(Logger))
                {
                    // Get all Title attributes on this assembly
                    object[] attributes =
                        Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                    // If there is at least one Title attribute
                    if (attributes.Length > 0)
                    {
                        // Select the first one
                        AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute) attributes[0];
                        // If it is not an empty string, return it
                        if (titleAttribute.Title != "")
                        {
                            return titleAttribute.Title;
                        }
                    }
                    // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
                    return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
                }
            }
        }

        public static string AssemblyVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public static string AssemblyDescription
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    // Get all Description attributes on this assembly
                    object[] attributes =
                        Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                    // If there aren't any Description attributes, return an empty string
                    if (attributes.Length == 0)
                    {
                        return "";
                    }
                    // If there is a Description attribute, return its value
                    return ((AssemblyDescriptionAttribute) attributes[0]).Description;
                }
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    // Get all Product attributes on this assembly
                    object[] attributes =
                        Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    // If there aren't any Product attributes, return an empty string
                    if (attributes.Length == 0)
                    {
                        return "";
                    }
                    // If there is a Product attribute, return its value
                    return ((AssemblyProductAttribute) attributes[0]).Product;
                }
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    // Get all Copyright attributes on this assembly
                    object[] attributes =
                        Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                    // If there aren't any Copyright attributes, return an empty string
                    if (attributes.Length == 0)
                    {
                        return "";
                    }
                    // If there is a Copyright attribute, return its value
                    return ((AssemblyCopyrightAttribute) attributes[0]).Copyright;
                }
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    // Get all Company attributes on this assembly
                    object[] attributes =
                        Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                    // If there aren't any Company attributes, return an empty string
                    if (attributes.Length == 0)
                    {
                        return "";
                    }
                    // If there is a Company attribute, return its value
                    return ((AssemblyCompanyAttribute) attributes[0]).Company;
                }
            }
        }

        /// <summary>
        /// OpenRemoteBaseKey with an empty machine name opens the local HKLM hive. The scan then
        /// visits each NDP subkey whose name starts with "v".
        /// </summary>
        public static bool GetIfNet4IsInstalled()
        {
            using (RegistryKey ndpKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "")
                .OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                // With no NDP key there is no setup entry to inspect, so the answer is false.
                if (ndpKey == null)
                {
                    return false;
                }

                foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                {
                    if (versionKeyName.StartsWith("v"))
                    {
                        RegistryKey versionKey = ndpKey.OpenSubKey(versionKeyName);
                        // A version key that is listed but cannot be opened ends the whole scan
                        // with false, rather than moving on to the next name.
                        if (versionKey == null)
                        {
                            return false;
                        }
                        string name = (string) versionKey.GetValue("Version", "");
                        string sp = versionKey.GetValue("Install", "").ToString();
                        // For the key named exactly "v4", an Install value that reads as the empty
                        // default makes the method return true at once.
                        if (sp == "" && versionKeyName == "v4")
                        {
                            return true;
                        }
                        // A version key that has its own Version value is not searched further;
                        // its child keys are skipped.
                        if (name != "")
                        {
                            continue;
                        }
                        // Otherwise the child keys are checked one level deeper with the same
                        // Install test, which can still succeed only under the "v4" parent.
                        foreach (string subKeyName in versionKey.GetSubKeyNames())
                        {
                            RegistryKey subKey = versionKey.OpenSubKey(subKeyName);
                            if (subKey == null)
                            {
                                return false;
                            }
                            sp = subKey.GetValue("Install", "").ToString();
                            if (sp == "" && versionKeyName == "v4")
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // Reached when no "v" key met the test, including when NDP has no such subkeys at all.
            return false;
        }

        /// <summary>
        /// Only the presence of a subkey named exactly "v3.5" matters here; none of its values are
        /// read.
        /// </summary>
        public static bool GetIfNet35IsInstalled()
        {
            using (RegistryKey ndpKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "")
                .OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                if (ndpKey == null)
                {
                    return false;
                }

                foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                {
                    if (versionKeyName.StartsWith("v"))
                    {
                        RegistryKey versionKey = ndpKey.OpenSubKey(versionKeyName);
                        // As in GetIfNet4IsInstalled, a listed key that cannot be opened returns
                        // false, even if "v3.5" would come later in the list.
                        if (versionKey == null)
                        {
                            return false;
                        }

                        // String equality is ordinal and case-sensitive, so the subkey name must
                        // match "v3.5" exactly.
                        if (versionKeyName == "v3.5")
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when any of three checks succeeds. Because || short-circuits, the two
        /// registry scans run only when the Release check leaves the flag false.
        /// </summary>
        public static bool IsNet35RNewer()
        {
            using (LogManager.GetTracer(Logger))
            {
                bool isNet45OrNewer = false;
                // "xxx" marks a Release that was never read. It matches no case and fails
                // long.TryParse, so a missing key or a failed read ends in the default branch with
                // the flag false.
                string release = "xxx";

                try
                {
                    using (RegistryKey key =
                        Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", false))
                    {
                        if (key != null)
                        {
                            // If the Release value is absent, GetValue returns null and ToString
                            // throws; the catch below then leaves release at "xxx".
                            release = key.GetValue("Release").ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    // Read failures are only logged at info level and are not rethrown, so the
                    // fallback checks still run.
                    Logger.Info(
                        @"Failed to read registry HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
                }

                // Each listed Release value sets the flag and logs the text next to it; the cases
                // differ only in their log message.
                switch (release)
                {
                    case "378389":
                        Logger.Info(".NET 4.5 is installed.");
                        isNet45OrNewer = true;
                        break;

                    case "378675":
                        Logger.Info(".NET Framework 4.5.1 installed with Windows 8.1 or Windows Server 2012 R2");
                        isNet45OrNewer = true;
                        break;

                    case "378758":
                        Logger.Info(
                            ".NET Framework 4.5.1 installed on Windows 8, Windows 7 SP1, or Windows Vista SP2");
                        isNet45OrNewer = true;
                        break;

                    case "379893":
                        Logger.Info(".NET Framework 4.5.2");
                        isNet45OrNewer = true;
                        break;

                    case "393295":
                        Logger.Info(".NET Framework 4.6 on Windows 10");
                        isNet45OrNewer = true;
                        break;

                    case "393297":
                        Logger.Info(".NET Framework 4.6 on all other OS versions than Windows 10");
                        isNet45OrNewer = true;
                        break;

                    case "394254":
                        Logger.Info(".NET Framework 4.6.1 on Windows 10 November Update systems");
                        isNet45OrNewer = true;
                        break;
                    case "394271":
                        Logger.Info(
                            ".NET Framework 4.6.1 on all other OS versions than Windows 10 November Update systems");
                        isNet45OrNewer = true;
                        break;
                    // Values not listed are compared as numbers. For example, "394802" parses and
                    // is greater than 394271, so the flag is set; "378000" parses but is smaller,
                    // so the flag stays false.
                    default:
                        long intRelease;

                        // Non-numeric text such as the "xxx" default fails TryParse instead of
                        // throwing, and leaves the flag unchanged.
                        if (long.TryParse(release, out intRelease) && intRelease > 394271)
                        {
                            Logger.Info(".NET Framework > 4.6.1");
                            isNet45OrNewer = true;
                        }

                        if (!isNet45OrNewer)
                        {
                            Logger.Info(".NET 4.5, 4.5.1, 4.5.2, 4.6 or 4.6.1 or neweer Version is NOT installed: " +
                                        release);
                        }
                        break;
                }

                // The result is true if the Release check or either registry scan succeeds.
                return isNet45OrNewer || GetIfNet4IsInstalled() || GetIfNet35IsInstalled();
            }
        }
    }
}
