using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace com.mivenia.framework.common.serializing
{
    public class ProgramVersion : VersionAttribute
    {
        /// <summary>
        /// This value is written as the familyVersion attribute and is the reference for
        /// IsCompatible.
        /// </summary>
        private const string FamilyVersion = "9.5";

        /// <summary>
        /// If not empty, the program version is a test version, not official release.
        /// </summary>
        private const string FamilyVersionQualifier = "Test";

        public string DetailVersion
        {
            get
            {
                if (string.IsNullOrEmpty(FamilyVersionQualifier))
                {
                    return FamilyVersion;
                }

                // Only when a qualifier is set is the assembly's minor revision appended, which
                // gives for example "9.5 Test  (12)".
                var minorRevision = Assembly.GetExecutingAssembly().GetName().Version.MinorRevision.ToString(CultureInfo.InvariantCulture);
                return FamilyVersion + " " + FamilyVersionQualifier + "  (" + minorRevision + ")";
            }
        }

        public ProgramVersion()
            : base(FamilyVersion, null)
        {
        }

        public ProgramVersion(System.Action<int[]> setValue)
            : base(FamilyVersion, setValue)
        {
        }

        public ProgramVersion(int[] elements)
            : base(elements)
        {
        }

        private ProgramVersion(string fileVersion)
            : base(fileVersion, null)
        {
        }

        /// <summary>
        /// The family version is majorVersion "XXX." extended by one more element, the minor version.
        /// A decimal dot (,) is not used as space for the following numbers although this is unlimited.
        /// The programmer stops after two numbers, e.g. "8.9"
        /// </summary>
        public override string Name
        {
            get
            {
                return "familyVersion";
            }
        }

        /// <summary>
        /// An equal version is compatible and a newer file version is not. An older file is
        /// accepted only when this version has an entry in FileCompatibilities and the file is at
        /// least the listed minimum version.
        /// </summary>
        public bool IsCompatible(ProgramVersion fileVersion)
        {
            var compareResult = CompareTo(fileVersion);
            if (compareResult == 0)
            {
                return true;
            }

            if (compareResult < 0)
            {
                return false;
            }

            string fileCompatibility;
            if (!FileCompatibilities.TryGetValue(Value, out fileCompatibility))
            {
                return false;
            }

            return fileVersion >= new ProgramVersion(fileCompatibility);
        }

        /// <summary>
        /// dictionary of version combatibilities
        /// </summary>
        private static readonly IDictionary<string, string> FileCompatibilities =
            new Dictionary<string, string>
            {
                {
                    "8.157", "8.153"
                },
                {
                    "9.0", "8.999"
                }
            };
    }
}
