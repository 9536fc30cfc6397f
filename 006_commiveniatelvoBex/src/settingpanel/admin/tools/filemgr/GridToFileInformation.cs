/*
 * Presents one metadata file record as read-only properties for a file-manager grid, reading
 * through the wrapped record on every access instead of copying values.
 */
using System;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.filemgr
{
    public class GridToFileInformation
    {
        #region Member variables

        /// <summary>
        /// Set once by the constructor with no null check, so a null record makes every property
        /// getter throw.
        /// </summary>
        private readonly com.mivenia.metadata.FileInformation _info;

        #endregion

        #region Ctor

        public GridToFileInformation(com.mivenia.metadata.FileInformation fi)
        {
            _info = fi;
        }

        #endregion

        #region implicit (readonly) properties

        public string       FileName            { get { return Info.FileName; } }
        /// <summary>
        /// Returns the extension, not Info.FileType, which ExifDate tests instead.
        /// </summary>
        public string       FileType            { get { return Info.FileExtension; } }
        public long         SizeBytes           { get { return Info.SizeBytes; } }
        public DateTime     LastChanged         { get { return Info.LastChanged; } }
        public int?         Width               { get { return Info.Width; } }
        public int?         Height              { get { return Info.Height; } }
        public int?         Duration            { get { return Info.Duration; } }
        public string       FilePath            { get { return Info.CompletePath; } }

        public string ExifDate
        {
            get
            {
                // Only records typed "Bild" that report an original capture time get a value; all
                // others yield an empty string.
                if ((Info.FileType == "Bild") && (Info.HasDateTimeOriginal))
                {
                    // Needs at least 16 characters with a colon-separated date, e.g. "2021:03:04
                    // 12:30:45" becomes "04.03.2021 12:30", dropping seconds.
                    var d = Info.DateTimeOriginal.Substring(0, 10);
                    var t = Info.DateTimeOriginal.Substring(11, 5);
                    var data = d.Split(new char[] { ':' });
                    
                    return data[2] + "." + data[1] + "." + data[0] + " " + t;
                }
                else
                    return string.Empty;
            }
        }

        public com.mivenia.metadata.FileInformation Info { get { return _info; } }

        #endregion
    }
}
