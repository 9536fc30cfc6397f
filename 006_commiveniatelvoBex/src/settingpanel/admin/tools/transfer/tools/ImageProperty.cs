/*
 * One image metadata entry with Section, Name and Content; EmailPartitioner prints each entry as
 * "Section - Name : Content" in the mail body.
 */
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    public class ImageProperty : IImageProperty
    {
        public ImageProperty(string section, string name, string content)
        {
            Section = section;
            Name = name;
            Content = content;
        }

        public string Name { get; set; }

        public string Content { get; set; }

        public string Section { get; set; }
    }
}
