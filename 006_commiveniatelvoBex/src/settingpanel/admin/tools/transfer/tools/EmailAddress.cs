/*
 * Holds a display name and an e-mail address as an IEmailAddress; the constructor sets both, and
 * both remain writable afterward.
 */
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    public class EmailAddress : IEmailAddress
    {
        #region Constructor

        public EmailAddress(string name, string mail)
        {
            Name = name;
            Email = mail;
        }

        #endregion

        #region Interface Implementation

        public string Name { get; set; }

        public string Email { get; set; }

        #endregion
    }
}
