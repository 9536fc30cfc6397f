/*
 * A plain data holder for one setting value, with its application, component, the users having it,
 * their count and percentage.
 */
namespace com.mivenia.telvoBex.details
{
    public class TOUnusualSetting
    {
        public int UserCount { get; set; }
        public int UserPercentage { get; set; }
        public string Users { get; set; }
        public string AppName { get; set; }
        public string ComponentName { get; set; }
        public string Name { get; set; }
        public string Data { get; set; }
    }
}
