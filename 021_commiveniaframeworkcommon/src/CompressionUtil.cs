/*
 * Declares two delegate types for callbacks that receive the name of a file that was compressed or
 * decompressed.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;

namespace com.mivenia.framework.common
{
    public delegate void CompressionFileCompressedEvent(string filename);
    public delegate void CompressionFileDeCompressedEvent(string filename);
}
