namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// Finds the relation between two persons, or null when they are not connected.
    /// </summary>
    public interface IRelationAnalyzer
    {
        IRelation Analyze(IPersonRouting fromPerson, IPersonRouting toPerson);
    }
}
