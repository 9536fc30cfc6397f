namespace com.mivenia.family.businessobjects.person.routing
{
    /// <summary>
    /// Kind of a link between two persons on a route; the first four come from the family data,
    /// the others from shortening a chain of them.
    /// </summary>
    public enum TypeOfEdge
    {
        Sibling,
        Partner,
        Child,
        Parent,
        Friend,
        SiblingInLaw,
        ParentInLaw,
        ChildInLaw,
        Nephew,
        Uncle,
        Cousin,
        Schwippschwager
    }
}
