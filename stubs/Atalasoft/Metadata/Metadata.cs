// Stands in for Atalasoft DotImage's metadata classes (Atalasoft.Imaging.Metadata; the commercial library is not
// served): TIFF tags, the Exif and IPTC parsers and collections, read from JPEG (APP1/APP13) and TIFF files.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using Atalasoft.Imaging.Codec;

namespace Atalasoft.Imaging.Metadata
{
    public enum TiffTagDataType
    {
        Byte = 1,
        Ascii,
        Short,
        Long,
        Rational,
        SByte,
        Undefined,
        SShort,
        SLong,
        SRational,
        Float,
        Double
    }

    public class TiffTag
    {
        /// <param name="data">The values as little-endian bytes.</param>
        public TiffTag(int id, byte[] data, TiffTagDataType type)
        {
            ID = id;
            Data = data;
            Type = type;
        }

        public int ID { get; }

        public byte[] Data { get; }

        public TiffTagDataType Type { get; }
    }

    public class TiffTagCollection : Collection<TiffTag>
    {
    }

    /// <summary>An Exif tag; it remembers the directory it belongs in (0 main, 1 Exif, 2 GPS).</summary>
    public class ExifTag : TiffTag
    {
        internal ExifTag(int id, byte[] data, TiffTagDataType type, int directory) : base(id, data, type)
        {
            Directory = directory;
        }

        internal int Directory { get; }
    }

    public class ExifCollection : Collection<ExifTag>
    {
        /// <summary>The payload of a JPEG APP1 marker: "Exif" header and the tags as a TIFF structure.</summary>
        public byte[] ToByteArray()
        {
            var ifd = new TiffIfd();
            ifd.SubTags.AddRange(this);
            var tiff = TiffStructure.Write(new[] { ifd });
            if (tiff.Length + 6 > 65533)
            {
                throw new InvalidOperationException("The Exif block is larger than a JPEG marker can hold.");
            }
            return Encoding.ASCII.GetBytes("Exif\0\0").Concat(tiff).ToArray();
        }
    }

    public class ExifParser
    {
        /// <summary>The Exif tags of a JPEG or TIFF file, or null when it has none.</summary>
        public ExifCollection ParseFromImage(string fileName)
        {
            var data = File.ReadAllBytes(fileName);
            var result = new ExifCollection();
            switch (RegisteredDecoders.Detect(new MemoryStream(data)))
            {
                case ImageType.Jpeg:
                    var app1 = JpegSegments.Read(data, out _).FirstOrDefault(s => s.Key == (byte)JpegMarkerTypes.App1 &&
                        Encoding.ASCII.GetString(s.Value, 0, Math.Min(6, s.Value.Length)) == "Exif\0\0");
                    if (app1.Value != null)
                    {
                        var ifd = TiffStructure.Read(app1.Value, 6, false).FirstOrDefault();
                        if (ifd != null)
                        {
                            foreach (var tag in ifd.Tags) result.Add(new ExifTag(tag.ID, tag.Data, tag.Type, 0));
                            foreach (var tag in ifd.SubTags) result.Add(tag);
                        }
                    }
                    break;
                case ImageType.Tiff:
                    // The main directory's tags belong to the TIFF image itself.
                    foreach (var tag in TiffStructure.Read(data, 0, false)[0].SubTags) result.Add(tag);
                    break;
            }
            return result.Count == 0 ? null : result;
        }
    }

    public class IptcTag
    {
        public IptcTag(int section, int id, int index, string data) : this(section, id, index, Encoding.UTF8.GetBytes(data))
        {
        }

        internal IptcTag(int section, int id, int index, byte[] value)
        {
            Section = section;
            ID = id;
            Index = index;
            Value = value;
        }

        /// <summary>The IIM record.</summary>
        internal int Section { get; }

        /// <summary>The IIM dataset.</summary>
        internal int ID { get; }

        /// <summary>Which repetition of a repeatable dataset.</summary>
        internal int Index { get; }

        internal byte[] Value { get; }
    }

    /// <summary>IPTC-IIM datasets; a tag added with the record, dataset and index of one already held replaces it.</summary>
    public class IptcCollection : Collection<IptcTag>
    {
        private const int RecordEnvelope = 1;
        private const int DatasetCodedCharacterSet = 90;
        private static readonly byte[] Utf8Marker = { 0x1B, (byte)'%', (byte)'G' };

        protected override void InsertItem(int index, IptcTag item)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].Section == item.Section && this[i].ID == item.ID && this[i].Index == item.Index)
                {
                    SetItem(i, item);
                    return;
                }
            }
            base.InsertItem(index, item);
        }

        /// <summary>The datasets in IIM form, ordered by record, dataset and index. Text is written as UTF-8, which
        /// dataset 1:90 declares.</summary>
        public byte[] CreateIptcDataBlock()
        {
            var tags = this.ToList();
            if (tags.All(t => t.Section != RecordEnvelope || t.ID != DatasetCodedCharacterSet))
            {
                tags.Add(new IptcTag(RecordEnvelope, DatasetCodedCharacterSet, 0, Utf8Marker));
            }

            using (var stream = new MemoryStream())
            {
                foreach (var tag in tags.OrderBy(t => t.Section).ThenBy(t => t.ID).ThenBy(t => t.Index))
                {
                    stream.WriteByte(0x1C);
                    stream.WriteByte((byte)tag.Section);
                    stream.WriteByte((byte)tag.ID);
                    var length = tag.Value.Length;
                    if (length < 0x8000)
                    {
                        stream.WriteByte((byte)(length >> 8));
                        stream.WriteByte((byte)length);
                    }
                    else
                    {
                        // Extended dataset: the length follows in four bytes.
                        stream.Write(new byte[] { 0x80, 4, (byte)(length >> 24), (byte)(length >> 16), (byte)(length >> 8), (byte)length }, 0, 6);
                    }
                    stream.Write(tag.Value, 0, length);
                }
                return stream.ToArray();
            }
        }

        internal static IptcCollection Parse(byte[] data)
        {
            var result = new IptcCollection();
            var pos = 0;
            while (data != null && pos + 5 <= data.Length && data[pos] == 0x1C)
            {
                int section = data[pos + 1];
                int id = data[pos + 2];
                var length = (data[pos + 3] << 8) | data[pos + 4];
                pos += 5;
                if ((length & 0x8000) != 0)
                {
                    var size = length & 0x7FFF;
                    length = 0;
                    for (var i = 0; i < size; i++) length = (length << 8) | data[pos + i];
                    pos += size;
                }
                if (length < 0 || pos + length > data.Length)
                {
                    break;
                }
                var value = new byte[length];
                Array.Copy(data, pos, value, 0, length);
                pos += length;
                result.Add(new IptcTag(section, id, result.Count(t => t.Section == section && t.ID == id), value));
            }
            return result;
        }
    }

    public class IptcParser
    {
        internal const int TiffTagIptc = 33723;

        /// <summary>The IPTC datasets of a JPEG (Photoshop APP13) or TIFF file; empty when it has none.</summary>
        public IptcCollection ParseFromImage(string fileName)
        {
            var data = File.ReadAllBytes(fileName);
            switch (RegisteredDecoders.Detect(new MemoryStream(data)))
            {
                case ImageType.Jpeg:
                    foreach (var segment in JpegSegments.Read(data, out _).Where(s => s.Key == (byte)JpegMarkerTypes.App13))
                    {
                        var iim = JpegSegments.PhotoshopIptc(segment.Value);
                        if (iim != null) return IptcCollection.Parse(iim);
                    }
                    break;
                case ImageType.Tiff:
                    return IptcCollection.Parse(TiffStructure.Read(data, 0, false)[0].Tags.FirstOrDefault(t => t.ID == TiffTagIptc)?.Data);
            }
            return new IptcCollection();
        }
    }
}
