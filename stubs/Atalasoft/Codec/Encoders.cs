// Stands in for Atalasoft DotImage's encoders and JPEG marker classes (Atalasoft.Imaging.Codec; the commercial library
// is not served): GDI+ writes JPEG, PNG, TIFF, BMP and GIF; the other formats are handed to Debian's ImageMagick.
// The JPEG encoder also rewrites a JPEG's APP markers, IPTC block and comments without re-encoding its pixels.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Atalasoft.Imaging.Metadata;

namespace Atalasoft.Imaging.Codec
{
    public abstract class ImageEncoder
    {
        internal abstract void Save(Stream stream, AtalaImage image);

        internal static void SaveWithGdi(Stream stream, AtalaImage image, ImageFormat format, EncoderParameters parameters = null)
        {
            var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == format.Guid);
            image.Bitmap.Save(stream, codec, parameters);
        }

        /// <summary>ImageMagick turns a PNG of the image into the format.</summary>
        internal static void SaveWithImageMagick(Stream stream, AtalaImage image, string format)
        {
            var png = Path.GetTempFileName();
            try
            {
                image.Bitmap.Save(png, ImageFormat.Png);
                var output = ExternalTool.Run(ExternalTool.ImageMagick, $"\"png:{png}\" {format}:-");
                stream.Write(output, 0, output.Length);
            }
            finally
            {
                File.Delete(png);
            }
        }
    }

    public class JpegEncoder : ImageEncoder
    {
        public JpegEncoder() : this(80)
        {
        }

        public JpegEncoder(int quality)
        {
            Quality = quality;
        }

        public int Quality { get; set; }

        /// <summary>When set, written as the Photoshop APP13 block in place of the file's own.</summary>
        public IptcCollection IptcTags { get; set; }

        /// <summary>When set, the comment (COM) markers written in place of the file's own.</summary>
        public ComTextCollection ComText { get; set; }

        /// <summary>When set, the APP markers written in place of the file's own.</summary>
        public JpegMarkerCollection AppMarkers { get; set; }

        internal override void Save(Stream stream, AtalaImage image)
        {
            var parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Quality);
            using (var jpeg = new MemoryStream())
            {
                SaveWithGdi(jpeg, image, ImageFormat.Jpeg, parameters);
                var result = WithNewMarkers(jpeg.ToArray(), image.Resolution);
                stream.Write(result, 0, result.Length);
            }
        }

        /// <summary>Copies the JPEG with this encoder's markers; the compressed image data is copied unchanged.</summary>
        public void CopyJpegWithNewMarkers(string sourceFile, string destinationFile)
        {
            File.WriteAllBytes(destinationFile, WithNewMarkers(File.ReadAllBytes(sourceFile), null));
        }

        /// <param name="resolution">When given, written into the JFIF header (GDI+ leaves it out).</param>
        private byte[] WithNewMarkers(byte[] jpeg, Dpi? resolution)
        {
            var segments = JpegSegments.Read(jpeg, out var rest);
            if (resolution != null)
            {
                var x = (int)Math.Round(resolution.Value.X);
                var y = (int)Math.Round(resolution.Value.Y);
                foreach (var app0 in segments.Where(s => s.Key == (byte)JpegMarkerTypes.App0 && s.Value.Length >= 12 &&
                                                         Encoding.ASCII.GetString(s.Value, 0, 5) == "JFIF\0"))
                {
                    // Units 1 (dots per inch), then the horizontal and vertical density.
                    app0.Value[7] = 1;
                    app0.Value[8] = (byte)(x >> 8);
                    app0.Value[9] = (byte)x;
                    app0.Value[10] = (byte)(y >> 8);
                    app0.Value[11] = (byte)y;
                }
            }
            var app = AppMarkers != null
                ? AppMarkers.Select(m => new KeyValuePair<byte, byte[]>((byte)m.Type, m.Data)).ToList()
                : segments.Where(s => JpegSegments.IsApp(s.Key)).ToList();
            if (IptcTags != null)
            {
                app.RemoveAll(s => s.Key == (byte)JpegMarkerTypes.App13);
                if (IptcTags.Count > 0)
                {
                    app.Add(new KeyValuePair<byte, byte[]>((byte)JpegMarkerTypes.App13, JpegSegments.PhotoshopBlock(IptcTags.CreateIptcDataBlock())));
                }
            }
            var comments = ComText != null
                ? ComText.Select(c => new KeyValuePair<byte, byte[]>(JpegSegments.Comment, Encoding.UTF8.GetBytes(c))).ToList()
                : segments.Where(s => s.Key == JpegSegments.Comment).ToList();

            using (var output = new MemoryStream())
            {
                output.WriteByte(0xFF);
                output.WriteByte(0xD8);
                // APP markers in ascending order (APP0 JFIF first, then APP1 Exif, ...), then the comments, then the
                // file's other header segments in their order.
                foreach (var segment in app.OrderBy(s => s.Key).Concat(comments)
                             .Concat(segments.Where(s => !JpegSegments.IsApp(s.Key) && s.Key != JpegSegments.Comment)))
                {
                    JpegSegments.Write(output, segment.Key, segment.Value);
                }
                output.Write(jpeg, rest, jpeg.Length - rest);
                return output.ToArray();
            }
        }
    }

    public class PngEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithGdi(stream, image, ImageFormat.Png);
    }

    public class TiffEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image)
        {
            // libgdiplus writes no indexed (e.g. greyscale) TIFF; ImageMagick keeps the pixel format.
            if ((image.Bitmap.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0)
            {
                SaveWithImageMagick(stream, image, "tiff");
                return;
            }
            SaveWithGdi(stream, image, ImageFormat.Tiff);
        }
    }

    public class BmpEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithGdi(stream, image, ImageFormat.Bmp);
    }

    public class GifEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithGdi(stream, image, ImageFormat.Gif);
    }

    public class PcxEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithImageMagick(stream, image, "pcx");
    }

    public class TgaEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithImageMagick(stream, image, "tga");
    }

    public class PsdEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithImageMagick(stream, image, "psd");
    }

    public class WbmpEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithImageMagick(stream, image, "wbmp");
    }

    /// <summary>Metafiles: ImageMagick writes them where its build has the delegate (not on Debian, which then
    /// reports the missing encoder).</summary>
    public class WmfEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithImageMagick(stream, image, "wmf");
    }

    public class EmfEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithImageMagick(stream, image, "emf");
    }

    /// <summary>TLA is Atalasoft's own format: no program here writes it, ImageMagick reports the unknown format.</summary>
    public class TlaEncoder : ImageEncoder
    {
        internal override void Save(Stream stream, AtalaImage image) => SaveWithImageMagick(stream, image, "tla");
    }

    public enum JpegMarkerTypes : byte
    {
        App0 = 0xE0, App1, App2, App3, App4, App5, App6, App7, App8, App9, App10, App11, App12, App13, App14, App15
    }

    public class JpegMarker
    {
        public JpegMarker(JpegMarkerTypes type, byte[] data)
        {
            Type = type;
            Data = data;
        }

        public JpegMarkerTypes Type { get; }

        /// <summary>The marker's payload (without marker and length).</summary>
        public byte[] Data { get; }
    }

    public class JpegMarkerCollection : Collection<JpegMarker>
    {
        public JpegMarkerCollection()
        {
        }

        /// <summary>The APP markers of the JPEG file, in file order.</summary>
        public JpegMarkerCollection(string fileName)
        {
            foreach (var segment in JpegSegments.Read(File.ReadAllBytes(fileName), out _).Where(s => JpegSegments.IsApp(s.Key)))
            {
                Add(new JpegMarker((JpegMarkerTypes)segment.Key, segment.Value));
            }
        }
    }

    public class ComTextCollection : Collection<string>
    {
    }

    /// <summary>Reads and writes JPEG header segments.</summary>
    internal static class JpegSegments
    {
        public const byte Comment = 0xFE;
        private const byte StartOfScan = 0xDA;
        private const byte EndOfImage = 0xD9;
        private const string Photoshop = "Photoshop 3.0\0";
        private const int ResourceIptc = 0x0404;

        public static bool IsApp(byte marker) => marker >= 0xE0 && marker <= 0xEF;

        /// <summary>The segments (marker, payload) after SOI up to the start of scan; rest is where that begins.</summary>
        public static List<KeyValuePair<byte, byte[]>> Read(byte[] jpeg, out int rest)
        {
            if (jpeg.Length < 4 || jpeg[0] != 0xFF || jpeg[1] != 0xD8)
            {
                throw new InvalidDataException("No JPEG file.");
            }
            var result = new List<KeyValuePair<byte, byte[]>>();
            var pos = 2;
            while (pos + 4 <= jpeg.Length && jpeg[pos] == 0xFF)
            {
                var marker = jpeg[pos + 1];
                if (marker == 0xFF)
                {
                    pos++;
                    continue;
                }
                if (marker == StartOfScan || marker == EndOfImage)
                {
                    break;
                }
                var length = (jpeg[pos + 2] << 8) | jpeg[pos + 3];
                if (length < 2 || pos + 2 + length > jpeg.Length)
                {
                    throw new InvalidDataException("Broken JPEG segment.");
                }
                var payload = new byte[length - 2];
                Array.Copy(jpeg, pos + 4, payload, 0, payload.Length);
                result.Add(new KeyValuePair<byte, byte[]>(marker, payload));
                pos += 2 + length;
            }
            rest = pos;
            return result;
        }

        public static void Write(Stream stream, byte marker, byte[] payload)
        {
            if (payload.Length > 65533)
            {
                throw new InvalidOperationException("A JPEG marker holds at most 65533 bytes.");
            }
            var length = payload.Length + 2;
            stream.Write(new byte[] { 0xFF, marker, (byte)(length >> 8), (byte)length }, 0, 4);
            stream.Write(payload, 0, payload.Length);
        }

        /// <summary>The IPTC block of a Photoshop APP13 payload (image resource 0x0404), or null.</summary>
        public static byte[] PhotoshopIptc(byte[] app13)
        {
            if (app13.Length < Photoshop.Length || Encoding.ASCII.GetString(app13, 0, Photoshop.Length) != Photoshop)
            {
                return null;
            }
            var pos = Photoshop.Length;
            while (pos + 12 <= app13.Length && Encoding.ASCII.GetString(app13, pos, 4) == "8BIM")
            {
                var id = (app13[pos + 4] << 8) | app13[pos + 5];
                var nameLength = app13[pos + 6];
                pos += 6 + ((nameLength + 2) & ~1);
                if (pos + 4 > app13.Length) break;
                var size = (app13[pos] << 24) | (app13[pos + 1] << 16) | (app13[pos + 2] << 8) | app13[pos + 3];
                pos += 4;
                if (size < 0 || pos + size > app13.Length) break;
                if (id == ResourceIptc)
                {
                    var result = new byte[size];
                    Array.Copy(app13, pos, result, 0, size);
                    return result;
                }
                pos += (size + 1) & ~1;
            }
            return null;
        }

        /// <summary>A Photoshop APP13 payload holding the IPTC block as its only image resource.</summary>
        public static byte[] PhotoshopBlock(byte[] iptc)
        {
            using (var stream = new MemoryStream())
            {
                var header = Encoding.ASCII.GetBytes(Photoshop + "8BIM");
                stream.Write(header, 0, header.Length);
                stream.Write(new byte[]
                {
                    ResourceIptc >> 8, ResourceIptc & 0xFF, 0, 0,
                    (byte)(iptc.Length >> 24), (byte)(iptc.Length >> 16), (byte)(iptc.Length >> 8), (byte)iptc.Length
                }, 0, 8);
                stream.Write(iptc, 0, iptc.Length);
                if (iptc.Length % 2 == 1) stream.WriteByte(0);
                return stream.ToArray();
            }
        }
    }
}
