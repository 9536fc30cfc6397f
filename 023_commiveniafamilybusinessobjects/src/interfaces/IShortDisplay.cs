/*
 * Object that offers a short text of itself for display.
 */
namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IShortDisplay
    {
        string ShortDisplay { get; }
    }
}
