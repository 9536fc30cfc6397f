/*
 * Holds a first and last name, used for the people shown in a LocatedImage.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.image
{
    public class PersonName
    {
        public string PreName { get; set; }
        public string LastName { get; set; }

        public PersonName(string preName, string lastName)
        {
            PreName = preName;
            LastName = lastName;
        }
    }
}
