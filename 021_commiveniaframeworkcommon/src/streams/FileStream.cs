/*
 * Writes text to a file through a StreamWriter it owns. The file is opened when the object is
 * created, replacing any existing content, and Dispose flushes and closes it.
 */
using System;
using System.IO;

namespace com.mivenia.framework.common.streams
{
    public class FileStream : ITextStream, IDisposable
    {
        private readonly StreamWriter _stream;

        public FileStream(string fileName)
        {
            _stream = new StreamWriter(fileName);
        }

        public void Append(string s)
        {
            _stream.Write(s);
        }

        public void Append(int i)
        {
            _stream.Write(i);
        }

        public void AppendLine(string s)
        {
            _stream.WriteLine(s);
        }

        public void Dispose()
        {
            _stream.Dispose();
        }
    }
}
