/*
 * Declares a settable image property as section, name and content strings.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface
{
    public interface IImageProperty
    {
        string Section { get; set; }

        string Name { get; set; }

        string Content { get; set; }
    }
}
