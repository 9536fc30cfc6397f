/*
 * Extension methods that test an IPerson's Geschlecht against Gender values. Each negated form is
 * true for every other value, so IsNoFemale and IsNoMale are both true for Gender.Unknown.
 */
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.enums
{
    public static class GenderHelper
    {
        public static bool IsFemale(this IPerson person)
        {
            return person.Geschlecht == Gender.Female;
        }

        public static bool IsNoFemale(this IPerson person)
        {
            return person.Geschlecht != Gender.Female;
        }

        public static bool IsMale(this IPerson person)
        {
            return person.Geschlecht == Gender.Male;
        }

        public static bool IsNoMale(this IPerson person)
        {
            return person.Geschlecht != Gender.Male;
        }
    }
}
