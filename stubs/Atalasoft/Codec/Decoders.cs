// Stands in for Atalasoft DotImage's decoders (Atalasoft.Imaging.Codec; the commercial library is not served):
// GDI+ reads JPEG, PNG, GIF, BMP, TIFF, WMF and EMF; camera RAW files are developed by Debian's dcraw.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Atalasoft.Imaging.Codec
{
    public enum ImageType
    {
        Unknown,
        Jpeg,
        Png,
        Gif,
        Bmp,
        Tiff,
        Wmf,
        Emf,
        Raw,
        Pcx,
        Tga,
        Psd,
        Wbmp,
        Tla
    }

    public class ImageInfo
    {
        internal ImageInfo(ImageType imageType)
        {
            ImageType = imageType;
        }

        public ImageType ImageType { get; }
    }

    public abstract class ImageDecoder
    {
        /// <summary>True when the stream (read from its current position) holds a format this decoder reads.</summary>
        public abstract bool IsValidFormat(Stream stream);

        /// <summary>Decodes the image; progress is not reported.</summary>
        public abstract AtalaImage Read(Stream stream, EventHandler progress);

        internal static AtalaImage ReadWithGdi(Stream stream)
        {
            // GDI+ needs its stream for the image's lifetime, so the image gets a copy of its own.
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            var image = Image.FromStream(copy);
            return new AtalaImage(image as Bitmap ?? new Bitmap(image));
        }
    }

    /// <summary>The formats GDI+ decodes.</summary>
    internal class GdiDecoder : ImageDecoder
    {
        private readonly ImageType[] _types;

        public GdiDecoder(params ImageType[] types)
        {
            _types = types;
        }

        public override bool IsValidFormat(Stream stream)
        {
            return Array.IndexOf(_types, RegisteredDecoders.Detect(stream)) >= 0;
        }

        public override AtalaImage Read(Stream stream, EventHandler progress)
        {
            return ReadWithGdi(stream);
        }
    }

    public class JpegDecoder : ImageDecoder
    {
        public override bool IsValidFormat(Stream stream)
        {
            return RegisteredDecoders.Detect(stream) == ImageType.Jpeg;
        }

        public override AtalaImage Read(Stream stream, EventHandler progress)
        {
            return ReadWithGdi(stream);
        }
    }

    /// <summary>Camera RAW files, developed with dcraw (camera white balance) into an 8-bit TIFF.</summary>
    public class RawDecoder : ImageDecoder
    {
        public override bool IsValidFormat(Stream stream)
        {
            return RegisteredDecoders.Detect(stream) == ImageType.Raw;
        }

        public override AtalaImage Read(Stream stream, EventHandler progress)
        {
            var path = Path.GetTempFileName();
            try
            {
                using (var file = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    stream.CopyTo(file);
                }
                var tiff = ExternalTool.Run(ExternalTool.Dcraw, $"-c -w -T \"{path}\"");
                using (var image = Image.FromStream(new MemoryStream(tiff)))
                {
                    return new AtalaImage(new Bitmap(image));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }

    public static class RegisteredDecoders
    {
        /// <summary>Asked in order; the first that recognises a stream decodes it.</summary>
        public static List<ImageDecoder> Decoders { get; } = new List<ImageDecoder>
        {
            new GdiDecoder(ImageType.Jpeg, ImageType.Png, ImageType.Gif, ImageType.Bmp, ImageType.Tiff, ImageType.Wmf, ImageType.Emf),
            new RawDecoder()
        };

        public static ImageDecoder GetDecoder(Stream stream)
        {
            var start = stream.Position;
            foreach (var decoder in Decoders)
            {
                stream.Position = start;
                if (decoder.IsValidFormat(stream))
                {
                    stream.Position = start;
                    return decoder;
                }
            }
            stream.Position = start;
            throw new InvalidDataException("No registered decoder recognises the image format.");
        }

        public static ImageInfo GetImageInfo(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return new ImageInfo(Detect(stream));
            }
        }

        /// <summary>The image type after the file's signature; the stream position moves.</summary>
        internal static ImageType Detect(Stream stream)
        {
            var head = new byte[48];
            var length = stream.Read(head, 0, head.Length);
            bool At(int offset, string signature) =>
                offset + signature.Length <= length && signature.Select((c, i) => head[offset + i] == c).All(equal => equal);

            if (At(0, "\xFF\xD8\xFF")) return ImageType.Jpeg;
            if (At(0, "\x89PNG")) return ImageType.Png;
            if (At(0, "GIF8")) return ImageType.Gif;
            if (At(0, "BM")) return ImageType.Bmp;
            if (At(0, "\xD7\xCD\xC6\x9A")) return ImageType.Wmf;
            if (At(0, "\x01\0\0\0") && At(40, " EMF")) return ImageType.Emf;
            // Camera RAW signatures: Canon CR2 and CRW, Olympus ORF, Panasonic RW2, Fujifilm RAF, Minolta MRW.
            if ((At(0, "II*\0") && At(8, "CR")) || At(6, "HEAPCCDR") || At(0, "IIRO") || At(0, "IIRS") || At(0, "IIU\0") ||
                At(0, "FUJIFILMCCD-RAW") || At(0, "\0MRM")) return ImageType.Raw;
            if (At(0, "II*\0") || At(0, "MM\0*")) return ImageType.Tiff;
            return ImageType.Unknown;
        }
    }
}
