namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// Whether a link is a plain, a half or a step relation.
    /// </summary>
    public enum RelationRoleContext
    {
        Normal,
        Halb,
        Stief
    }
}
