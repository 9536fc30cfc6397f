/*
 * Writes a serializable root to a stream, or reads one into a root, returning a bool.
 */
using System.IO;

namespace com.mivenia.framework.common.serializing
{
    public interface ISerializer
    {
        void Write(Stream stream, ISerializable root);

        bool Read(Stream stream, ISerializable root);
    }
}
