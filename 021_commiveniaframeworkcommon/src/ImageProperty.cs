/*
 * Holds one named text value together with the section it belongs to, as three settable strings
 * filled by the constructor.
 */
namespace com.mivenia.framework.common
{
    public class ImageProperty
    {
        public string Section { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }

        public ImageProperty(string section, string name, string content)
        {
            Section = section;
            Name = name;
            Content = content;
        }
    }
}
