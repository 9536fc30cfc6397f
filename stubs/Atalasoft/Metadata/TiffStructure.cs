// Part of the Atalasoft DotImage stand-in (the commercial library is not served): reads and writes the TIFF structure
// that TIFF files and JPEG Exif blocks share (directories of tags, Exif and GPS sub-directories, strip/tile data).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Atalasoft.Imaging.Metadata
{
    /// <summary>One image directory: its tags (sub-directory pointers left out), the tags of its Exif (1) and GPS (2)
    /// sub-directories, and its strip or tile data.</summary>
    internal sealed class TiffIfd
    {
        public readonly List<TiffTag> Tags = new List<TiffTag>();
        public readonly List<ExifTag> SubTags = new List<ExifTag>();
        public readonly List<byte[]> Blocks = new List<byte[]>();
    }

    internal static class TiffStructure
    {
        public const int ExifPointer = 0x8769;
        public const int GpsPointer = 0x8825;
        private const int InteropPointer = 0xA005;
        private const int StripOffsets = 273;
        private const int StripByteCounts = 279;
        private const int TileOffsets = 324;
        private const int TileByteCounts = 325;

        // Pointers into the old file that are not rewritten: SubIFDs and the old-style JPEG stream.
        private static readonly int[] DroppedPointers = { 330, 513, 514 };

        public static int UnitSize(TiffTagDataType type)
        {
            switch (type)
            {
                case TiffTagDataType.Short:
                case TiffTagDataType.SShort: return 2;
                case TiffTagDataType.Long:
                case TiffTagDataType.SLong:
                case TiffTagDataType.Float:
                case TiffTagDataType.Rational:
                case TiffTagDataType.SRational: return 4;
                case TiffTagDataType.Double: return 8;
                default: return 1;
            }
        }

        private static int ValueSize(TiffTagDataType type)
        {
            return type == TiffTagDataType.Rational || type == TiffTagDataType.SRational ? 8 : UnitSize(type);
        }

        /// <summary>Reads the directories of the structure that starts at <paramref name="start"/>; values are
        /// returned as little-endian bytes.</summary>
        public static List<TiffIfd> Read(byte[] data, int start, bool readBlocks)
        {
            var reader = new Reader(data, start);
            var result = new List<TiffIfd>();
            var seen = new HashSet<long>();
            long offset = reader.U32(4);
            while (offset != 0 && seen.Add(offset))
            {
                var ifd = new TiffIfd();
                foreach (var tag in reader.Directory(offset, out offset))
                {
                    if (tag.ID == ExifPointer || tag.ID == GpsPointer)
                    {
                        var directory = tag.ID == ExifPointer ? 1 : 2;
                        foreach (var sub in reader.Directory(BitConverter.ToUInt32(tag.Data, 0), out _))
                        {
                            if (sub.ID != InteropPointer)
                            {
                                ifd.SubTags.Add(new ExifTag(sub.ID, sub.Data, sub.Type, directory));
                            }
                        }
                    }
                    else if (Array.IndexOf(DroppedPointers, tag.ID) < 0)
                    {
                        ifd.Tags.Add(tag);
                    }
                }

                if (readBlocks)
                {
                    var offsets = ifd.Tags.FirstOrDefault(t => t.ID == StripOffsets || t.ID == TileOffsets);
                    var counts = ifd.Tags.FirstOrDefault(t => t.ID == StripByteCounts || t.ID == TileByteCounts);
                    if (offsets != null && counts != null)
                    {
                        var starts = Numbers(offsets);
                        var lengths = Numbers(counts);
                        for (var i = 0; i < starts.Length && i < lengths.Length; i++)
                        {
                            ifd.Blocks.Add(reader.Bytes(starts[i], (int)lengths[i]));
                        }
                    }
                }
                result.Add(ifd);
            }
            return result;
        }

        private static uint[] Numbers(TiffTag tag)
        {
            var size = UnitSize(tag.Type);
            var result = new uint[tag.Data.Length / size];
            for (var i = 0; i < result.Length; i++)
            {
                result[i] = size == 2 ? BitConverter.ToUInt16(tag.Data, 2 * i) : BitConverter.ToUInt32(tag.Data, 4 * i);
            }
            return result;
        }

        /// <summary>Writes the directories as a little-endian TIFF structure, with new pointers to their sub-directories
        /// and data.</summary>
        public static byte[] Write(IList<TiffIfd> ifds)
        {
            using (var stream = new MemoryStream())
            {
                var w = new BinaryWriter(stream);
                w.Write((byte)'I');
                w.Write((byte)'I');
                w.Write((ushort)42);
                long previousNext = stream.Position;
                w.Write(0u);

                foreach (var ifd in ifds)
                {
                    var tags = ifd.Tags.Where(t => t.ID != ExifPointer && t.ID != GpsPointer).ToList();
                    var exif = ifd.SubTags.Where(t => t.Directory == 1).Cast<TiffTag>().ToList();
                    var gps = ifd.SubTags.Where(t => t.Directory == 2).Cast<TiffTag>().ToList();
                    tags.AddRange(ifd.SubTags.Where(t => t.Directory == 0 && tags.All(o => o.ID != t.ID)).ToList());
                    if (exif.Count > 0) tags.Add(new TiffTag(ExifPointer, new byte[4], TiffTagDataType.Long));
                    if (gps.Count > 0) tags.Add(new TiffTag(GpsPointer, new byte[4], TiffTagDataType.Long));

                    var offsetsTag = ifd.Blocks.Count == 0 ? null : tags.FirstOrDefault(t => t.ID == StripOffsets || t.ID == TileOffsets);
                    if (offsetsTag != null)
                    {
                        tags[tags.IndexOf(offsetsTag)] = offsetsTag = new TiffTag(offsetsTag.ID, new byte[4 * ifd.Blocks.Count], TiffTagDataType.Long);
                    }

                    var start = WriteDirectory(w, tags.OrderBy(t => t.ID).ToList(), out var values, out var next);
                    Patch(w, previousNext, start);
                    previousNext = next;

                    if (exif.Count > 0) Patch(w, values[ExifPointer], WriteDirectory(w, exif.OrderBy(t => t.ID).ToList(), out _, out _));
                    if (gps.Count > 0) Patch(w, values[GpsPointer], WriteDirectory(w, gps.OrderBy(t => t.ID).ToList(), out _, out _));
                    for (var i = 0; offsetsTag != null && i < ifd.Blocks.Count; i++)
                    {
                        Align(w);
                        Patch(w, values[offsetsTag.ID] + 4 * i, stream.Position);
                        w.Write(ifd.Blocks[i]);
                    }
                }
                w.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>Writes a directory and the values that do not fit in its entries. Returns its offset; values holds
        /// the position of each tag's value, next the position of the pointer to the next directory.</summary>
        private static long WriteDirectory(BinaryWriter w, List<TiffTag> tags, out Dictionary<int, long> values, out long next)
        {
            Align(w);
            var stream = w.BaseStream;
            var start = stream.Position;
            values = new Dictionary<int, long>();
            var external = new List<KeyValuePair<TiffTag, long>>();

            w.Write((ushort)tags.Count);
            foreach (var tag in tags)
            {
                w.Write((ushort)tag.ID);
                w.Write((ushort)tag.Type);
                w.Write((uint)(tag.Data.Length / ValueSize(tag.Type)));
                if (tag.Data.Length <= 4)
                {
                    values[tag.ID] = stream.Position;
                    w.Write(tag.Data);
                    w.Write(new byte[4 - tag.Data.Length]);
                }
                else
                {
                    external.Add(new KeyValuePair<TiffTag, long>(tag, stream.Position));
                    w.Write(0u);
                }
            }
            next = stream.Position;
            w.Write(0u);

            foreach (var pair in external)
            {
                Align(w);
                values[pair.Key.ID] = stream.Position;
                Patch(w, pair.Value, stream.Position);
                w.Write(pair.Key.Data);
            }
            return start;
        }

        private static void Align(BinaryWriter w)
        {
            if (w.BaseStream.Position % 2 == 1) w.Write((byte)0);
        }

        private static void Patch(BinaryWriter w, long position, long value)
        {
            var end = w.BaseStream.Position;
            w.BaseStream.Position = position;
            w.Write((uint)value);
            w.BaseStream.Position = end;
        }

        private sealed class Reader
        {
            private readonly byte[] _data;
            private readonly int _start;
            private readonly bool _bigEndian;

            public Reader(byte[] data, int start)
            {
                _data = data;
                _start = start;
                _bigEndian = data[start] == 'M';
                if (data[start] != data[start + 1] || (data[start] != 'I' && data[start] != 'M'))
                {
                    throw new InvalidDataException("No TIFF structure.");
                }
            }

            public byte[] Bytes(long offset, int length)
            {
                if (offset < 0 || length < 0 || _start + offset + length > _data.Length)
                {
                    throw new InvalidDataException("TIFF value outside the data.");
                }
                var result = new byte[length];
                Array.Copy(_data, _start + offset, result, 0, length);
                return result;
            }

            public uint U32(long offset)
            {
                return BitConverter.ToUInt32(Normal(Bytes(offset, 4), 4), 0);
            }

            private ushort U16(long offset)
            {
                return BitConverter.ToUInt16(Normal(Bytes(offset, 2), 2), 0);
            }

            /// <summary>Turns big-endian units into little-endian ones.</summary>
            private byte[] Normal(byte[] bytes, int unit)
            {
                if (_bigEndian && unit > 1)
                {
                    for (var i = 0; i + unit <= bytes.Length; i += unit)
                    {
                        Array.Reverse(bytes, i, unit);
                    }
                }
                return bytes;
            }

            public List<TiffTag> Directory(long offset, out long next)
            {
                var result = new List<TiffTag>();
                int count = U16(offset);
                for (var i = 0; i < count; i++)
                {
                    var entry = offset + 2 + 12 * i;
                    var type = (TiffTagDataType)U16(entry + 2);
                    if (type < TiffTagDataType.Byte || type > TiffTagDataType.Double)
                    {
                        continue;
                    }
                    var length = (int)(U32(entry + 4) * ValueSize(type));
                    var at = length <= 4 ? entry + 8 : U32(entry + 8);
                    int id = U16(entry);
                    // The IPTC block is kept as bytes whatever type the file gives it.
                    result.Add(new TiffTag(id, Normal(Bytes(at, length), id == IptcParser.TiffTagIptc ? 1 : UnitSize(type)), type));
                }
                next = U32(offset + 2 + 12 * count);
                return result;
            }
        }
    }
}
