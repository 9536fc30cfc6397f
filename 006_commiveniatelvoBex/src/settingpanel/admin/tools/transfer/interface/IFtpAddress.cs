/*
 * Declares settable FTP address data: a name, a URL, and Kennung and Passwort strings.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface
{
    public interface IFtpAddress
    {
        string Name { get; set; }

        string Url { get; set; }

        string Kennung { get; set; }

        string Passwort { get; set; }
    }
}
