/*
 * Plain data holder for one user's statistics row: login, client, string values for import, update
 * and delete of objects, categories, keywords, persons and locations, and the last activity.
 */
namespace com.mivenia.telvoBex.settingpanel.admin
{
    /// <summary>
    /// Has no logic; every property is a string with no default, so any value that is never set
    /// stays null.
    /// </summary>
    public class TOUserStatistic
    {
        public string Login { get; set; }
        public string Client { get; set; }
        public string ImportObjects { get; set; }
        public string ImportCategories { get; set; }
        public string ImportKeywords { get; set; }
        public string ImportPersons { get; set; }
        public string ImportLocations { get; set; }
        public string UpdateObjects { get; set; }
        public string UpdateCategories { get; set; }
        public string UpdateKeywords { get; set; }
        public string UpdatePersons { get; set; }
        public string UpdateLocations { get; set; }
        public string DeleteObjects { get; set; }
        public string DeleteCategories { get; set; }
        public string DeleteKeywords { get; set; }
        public string DeletePersons { get; set; }
        public string DeleteLocations { get; set; }
        public string LastActive { get; set; }
    }
}
