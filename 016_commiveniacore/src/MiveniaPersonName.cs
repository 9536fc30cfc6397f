/*
 * Splits a comma-separated name into PreName and LastName. The shared static SortByLastname
 * decides whether the part before the comma is the last name or the first name.
 */
using com.mivenia.framework.common;

namespace com.mivenia.core
{
    public class MiveniaPersonName
    {
        public string PreName { get; set; }
        public string LastName { get; set; }
        public static bool SortByLastname { get; set; }

        public MiveniaPersonName(string separatedName)
        {
            Assert.AssertTrue(separatedName.Contains(","), "Name muss durch Komma getrennt sein");

            // Only the first two parts are used, and neither is trimmed, so "Doe, John" keeps the
            // leading space.
            var nps = separatedName.Split(',');
            if (SortByLastname)
            {
                this.PreName = nps[1];
                this.LastName = nps[0];
            }
            else
            {
                this.PreName = nps[0];
                this.LastName = nps[1];
            }
        }
    }
}
