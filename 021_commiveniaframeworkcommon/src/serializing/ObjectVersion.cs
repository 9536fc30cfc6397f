/*
 * Version of a serialized object, stored under the attribute name 'version'. Major, Minor and
 * Revision read the first three numbers of the base class's VersionElements.
 */
namespace com.mivenia.framework.common.serializing
{
    /// <summary>
    /// The most precisely version property of any serialized object
    /// </summary>
    public class ObjectVersion : VersionAttribute
    {
        public ObjectVersion(string version) : base(version, null)
        {
        }

        /// <summary>
        /// Returns a new '1.0.0' instance on each call.
        /// </summary>
        public static ObjectVersion DefaultVersion
        {
            get
            {
                return new ObjectVersion("1.0.0");
            }
        }

        public override string Name
        {
            get
            {
                return "version";
            }
        }

        public int Major
        {
            get
            {
                return VersionElements.Length == 0 ? 0 : VersionElements[0];
            }
        }

        public int Minor
        {
            get
            {
                // Missing elements read as 0, so a version '2' gives Major 2, Minor 0 and Revision
                // 0.
                return VersionElements.Length <= 1 ? 0 : VersionElements[1];
            }
        }

        public int Revision
        {
            get
            {
                return VersionElements.Length <= 2 ? 0 : VersionElements[2];
            }
        }

        public bool Matches(ObjectVersion fromFile)
        {
            return Major == fromFile.Major && Major == fromFile.Major && Major == fromFile.Major;
        }
    }
}
