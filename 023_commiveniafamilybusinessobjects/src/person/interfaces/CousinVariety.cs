namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// Line through which two persons share a relationship of the same degree.
    /// </summary>
    public enum CousinVariety
    {
        Paternal,
        Maternal
    }
}
