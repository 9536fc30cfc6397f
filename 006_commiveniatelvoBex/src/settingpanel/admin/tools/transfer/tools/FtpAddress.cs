/*
 * Holds a named FTP target with its Url, Kennung and Passwort as an IFtpAddress. The constructor
 * sets all four values, and each remains writable afterward.
 */
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    public class FtpAddress : IFtpAddress
    {
        #region Constructor

        public FtpAddress(string name, string url, string kennung, string passwort)
        {
            Name = name;
            Url = url;
            Kennung = kennung;
            Passwort = passwort;
        }

        #endregion

        #region Interface Implementation

        public string Name { get; set; }

        public string Url { get; set; }

        public string Kennung { get; set; }

        public string Passwort { get; set; }

        #endregion
    }
}
