namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// How one person is related to another, as short and detailed text, and whether by blood.
    /// </summary>
    public interface IRelation
    {
        string Short { get; }
        string Detailed { get; }
        bool Consanguine { get; }
    }
}
