/*
 * Text sink that accepts strings, integers and strings ending a line.
 */
namespace com.mivenia.framework.common.streams
{
    public interface ITextStream
    {
        void Append(string s);
        void Append(int i);

        void AppendLine(string s);
    }
}
