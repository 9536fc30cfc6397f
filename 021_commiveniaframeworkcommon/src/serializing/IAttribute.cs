/*
 * Named string value that can be read or set, plus a skip flag.
 */
namespace com.mivenia.framework.common.serializing
{
    public interface IAttribute
    {
        string Name { get; }
        string Value { get; set; }

        bool CanBeSkipped { get; }
    }
}
