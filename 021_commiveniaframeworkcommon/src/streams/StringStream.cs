/*
 * Appends text into a StringBuilder supplied by the caller, who keeps the builder and reads the
 * result from it; AppendLine adds Environment.NewLine.
 */
using System.Text;

namespace com.mivenia.framework.common.streams
{
    public class StringStream : ITextStream
    {
        private readonly StringBuilder _stream;

        public StringStream(StringBuilder stream)
        {
            _stream = stream;
        }

        public void Append(string s)
        {
            _stream.Append(s);
        }

        public void Append(int i)
        {
            _stream.Append(i);
        }

        public void AppendLine(string s)
        {
            _stream.AppendLine(s);
        }
    }
}
