/*
 * Holds a version as an int array parsed from dotted text, gives it back as text, and orders two
 * versions. Subclasses supply the attribute name.
 */
using System;
using System.Globalization;
using System.Linq;

namespace com.mivenia.framework.common.serializing
{
    /// <summary>
    /// A dotted version ("9.5", "1.0.0") as serialized attribute; versions compare element by element,
    /// a missing element counts as 0.
    /// </summary>
    public abstract class VersionAttribute : IAttribute
    {
        private readonly Action<int[]> _setValue;

        protected VersionAttribute(string version, Action<int[]> setValue)
        {
            VersionElements = Parse(version);
            _setValue = setValue;
        }

        /// <summary>
        /// No callback is kept here, so later Value assignments only update the elements.
        /// </summary>
        protected VersionAttribute(int[] elements)
        {
            VersionElements = elements;
        }

        public abstract string Name { get; }

        public bool CanBeSkipped => false;

        public int[] VersionElements { get; private set; }

        public string Value
        {
            get { return string.Join(".", VersionElements.Select(e => e.ToString(CultureInfo.InvariantCulture))); }
            set
            {
                VersionElements = Parse(value);
                _setValue?.Invoke(VersionElements);
            }
        }

        /// <summary>
        /// Null or empty text gives no elements and reads back as an empty string; '9.5' gives [9,
        /// 5], and a non-numeric part makes int.Parse throw.
        /// </summary>
        private static int[] Parse(string version)
        {
            return string.IsNullOrEmpty(version)
                ? new int[0]
                : version.Split('.').Select(e => int.Parse(e, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// '1.0' and '1.0.0' compare equal because the shorter side is padded with 0; '9.5' against
        /// '10' stops at the first element, where 9 &lt; 10 gives a negative result.
        /// </summary>
        public int CompareTo(VersionAttribute other)
        {
            var count = Math.Max(VersionElements.Length, other.VersionElements.Length);
            for (var i = 0; i < count; i++)
            {
                var a = i < VersionElements.Length ? VersionElements[i] : 0;
                var b = i < other.VersionElements.Length ? other.VersionElements[i] : 0;
                if (a != b) return a.CompareTo(b);
            }
            return 0;
        }

        public static bool operator >=(VersionAttribute a, VersionAttribute b) => a.CompareTo(b) >= 0;

        public static bool operator <=(VersionAttribute a, VersionAttribute b) => a.CompareTo(b) <= 0;
    }
}
