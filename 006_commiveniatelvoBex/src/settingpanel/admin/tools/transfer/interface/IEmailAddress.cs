/*
 * Declares a settable pair of a display name and an email address.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface
{
    public interface IEmailAddress
    {
        string Name { get; set; }

        string Email { get; set; }
    }
}
