namespace com.mivenia.family.businessobjects.enumerations
{
    /// <summary>
    /// Picture shown for a person, event or place without a photo: by gender, age group and living
    /// state, or the neutral pictures for missing events, places and persons.
    /// </summary>
    public enum Silhouette
    {
        Boy, BoyDead, BoyUnknown,
        Girl, GirlDead, GirlUnknown,
        Male, MaleDead, MaleUnknown,
        MaleSenior, MaleSeniorDead, MaleSeniorUnknown,
        Female, FemaleDead, FemaleUnknown,
        FemaleSenior, FemaleSeniorDead, FemaleSeniorUnknown,
        NoEvent, NoLocation, NoPerson
    }
}
