/*
 * Filter aspects for persons: alive or dead, age group and gender, the last two each with an
 * unknown value.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.map
{
    public enum PersonFilterAspect
    {
        Alive,
        Dead,
        Underage,
        Adult,
        UnknownAge,
        Male,
        Female,
        UnknownGender
    }
}
