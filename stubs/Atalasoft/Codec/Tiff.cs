// Stands in for Atalasoft DotImage's TiffFile and TiffDirectory (Atalasoft.Imaging.Codec.Tiff; the commercial library
// is not served): a TIFF file read as directories of tags with their image data, changed and written again without
// decoding the pixels.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Atalasoft.Imaging.Metadata;

namespace Atalasoft.Imaging.Codec.Tiff
{
    public class TiffDirectory
    {
        public TiffTagCollection Tags { get; } = new TiffTagCollection();

        /// <summary>The tags written to the directory's Exif and GPS sub-directories.</summary>
        public ExifCollection ExifTags { get; set; } = new ExifCollection();

        internal List<byte[]> Blocks { get; } = new List<byte[]>();
    }

    public class TiffFile
    {
        /// <summary>The image directories (pages) in file order.</summary>
        public List<TiffDirectory> Images { get; } = new List<TiffDirectory>();

        public void Read(Stream stream)
        {
            var data = new MemoryStream();
            stream.CopyTo(data);
            Images.Clear();
            foreach (var ifd in TiffStructure.Read(data.ToArray(), 0, true))
            {
                var directory = new TiffDirectory();
                ifd.Tags.ForEach(directory.Tags.Add);
                ifd.SubTags.ForEach(directory.ExifTags.Add);
                directory.Blocks.AddRange(ifd.Blocks);
                Images.Add(directory);
            }
        }

        public void Save(Stream stream)
        {
            var ifds = Images.Select(image =>
            {
                var ifd = new TiffIfd();
                ifd.Tags.AddRange(image.Tags);
                ifd.SubTags.AddRange(image.ExifTags ?? new ExifCollection());
                ifd.Blocks.AddRange(image.Blocks);
                return ifd;
            }).ToList();
            var data = TiffStructure.Write(ifds);
            stream.Write(data, 0, data.Length);
        }
    }
}
