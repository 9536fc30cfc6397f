/*
 * Mutable pair of PreName and LastName strings, recorded for each person pictured in a
 * LocatedImage.
 */
namespace com.mivenia.family.businessobjects.image
{
    public class PersonName
    {
        public PersonName(string preName, string lastName)
        {
            PreName = preName;
            LastName = lastName;
        }

        public string PreName { get; set; }

        public string LastName { get; set; }
    }
}
