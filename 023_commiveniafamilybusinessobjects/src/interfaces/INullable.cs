namespace com.mivenia.family.businessobjects.interfaces
{
    /// <summary>
    /// Lets a null object (empty event, missing place) be told apart without a null reference.
    /// </summary>
    public interface INullable
    {
        bool IsNotNull { get; }
    }
}
