namespace com.mivenia.family.businessobjects.person.routing
{
    /// <summary>
    /// German word for one link type, in the gender and case it was created for.
    /// </summary>
    internal interface ITypeDescription
    {
        string Describe();
    }
}
