/*
 * Collects picture descriptions registered during an editing session under locator ids made of a
 * prefix and a number. SaveToPersistency writes each one as a JPEG into a picture folder and
 * records it in PictureRepository. Numbers come from the picture service's KnownLocatorNumbers, so
 * pending ids, blocked numbers and files already in the folder share one number space. While
 * saving, a picture is cropped and rotated as its origin says and shrunk when over a size limit.
 * When the stored image differs from its source, an uncut copy is kept under a locator of its own.
 * ResetPending deletes source files flagged for deletion and empties the set, both after a save
 * and on Clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.service
{
    internal class Pending
    {
        /// <summary>
        /// Holds the serialized origin description and whether its source file is to be deleted
        /// once the pending set is reset.
        /// </summary>
        private class PendingInfo
        {
            public PendingInfo(string description, bool deleteAfterUsage)
            {
                Description = description;
                DeleteAfterUsage = deleteAfterUsage;
            }

            public string Description { get; }
            public bool DeleteAfterUsage { get; }
        }

        #region locals

        /// <summary>
        /// Limit in bytes for the in-memory JPEG encoding of a picture; larger pictures are scaled
        /// down before saving.
        /// </summary>
        private const long MaxPictureSize = 50000;
        private const string LocatorPrefix = "picture";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Pending));
        private readonly IPictureService _pictureService;
        /// <summary>
        /// Keyed by locator id. Register never adds a description twice, so each description has
        /// one key.
        /// </summary>
        private readonly IDictionary<string, PendingInfo> _pendingPictures = new Dictionary<string, PendingInfo>();
        // uncut pictures assigned to their persistent locator:
        private Dictionary<string, string> _origins;

        #endregion

        public Pending(IPictureService pictureService)
        {
            _pictureService = pictureService;
        }

        #region API

        /// <summary>
        /// Returns false and an empty description when the locator is not pending.
        /// </summary>
        public bool TryGetDescriptionOfLocator(string locatorId, out string description)
        {
            var result = _pendingPictures.TryGetValue(locatorId, out PendingInfo info);
            description = info != null ? info.Description : string.Empty;
            return result;
        }

        public void Clear()
        {
            ResetPending();
        }

        public bool Any()
        {
            return _pendingPictures.Any();
        }

        public IEnumerable<string> Keys => _pendingPictures.Keys;

        /// <summary>
        /// Only the length of the prefix is skipped, not its text; "picture12" yields 12. An id
        /// whose remainder is not an integer returns false.
        /// </summary>
        public static bool TryGetLocatorNumber(string locatorId, out int number)
        {
            return int.TryParse(locatorId.Substring(LocatorPrefix.Length), out number);
        }

        // returns locatorId of new/existing description
        public string Register(string description, bool deleteAfterUsage)
        {
            // A description that is already pending keeps its locator, so registering it twice
            // gives the same id.
            var result = LocatorOfDescription(description);
            if(!string.IsNullOrEmpty(result)) return result;
            // One past the highest known number: with 3 and 7 known this gives "picture8". Once
            // added, the key is itself reported by KnownLocatorNumbers, so the next call moves on
            // to 9.
            result = BuildLocatorId(NextLocatorNumber());
            _pendingPictures.Add(result, new PendingInfo(description, deleteAfterUsage));
            return result;
        }

        public void SaveToPersistency(string pictureFolder)
        {
            // Source-to-uncut-locator map that spans one save only, so pictures sharing a source
            // within it share one uncut copy.
            _origins = new Dictionary<string, string>();
            foreach (var pending in _pendingPictures)
            {
                var locator = pending.Key;
                var origin = new PictureOrigin(pending.Value.Description);
                // Must run before AssignLocator because it may repoint origin.FileName into the
                // picture folder and set Downsized; the repository then records the changed
                // description.
                CopyToPicFolder(pictureFolder, locator, origin);
                PictureRepository.AssignLocator(pictureFolder, locator, origin);
            }

            // Runs only after every picture is copied, because it may delete their temporary
            // sources.
            ResetPending();
        }

        #endregion

        #region privs

        private void ResetPending()
        {
            // Only sources flagged DeleteAfterUsage are removed. A failed delete is logged and
            // skipped, and the pending set is cleared anyway.
            foreach (var info in _pendingPictures.Values.Where(i => i.DeleteAfterUsage))
            {
                var origin = new PictureOrigin(info.Description);
                if (!File.Exists(origin.FileName)) continue;
                try
                {
                    // Clears a read-only attribute first so that File.Delete does not refuse the
                    // file.
                    File.SetAttributes(origin.FileName, FileAttributes.Normal);
                    File.Delete(origin.FileName);
                }
                catch (IOException)
                {
                    Logger.WarnFormat("Failed to remove temporary image file {0}, IOException", origin.FileName);
                } catch (UnauthorizedAccessException)
                {
                    Logger.WarnFormat("Failed to remove temporary image file {0}, UnauthorizedAccessException", origin.FileName);
                }
            }
            _pendingPictures.Clear();
        }

        private void CopyToPicFolder(string pictureFolder, string locatorId, PictureOrigin origin)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The target is the folder path plus the locator and ".jpg", built without
                // checking whether it exists.
                var targetFile = PictureRepository.FileNameOfLocator(locatorId, pictureFolder, false);

                // An invalid frame is treated like the full frame, so the picture is loaded
                // without cropping.
                var isFullFrame = !origin.Frame.Valid || origin.Frame.IsFull;
                using (var cutImage = isFullFrame
                    ? new Bitmap(origin.FileName)
                    : _pictureService.CutImageToFrame(new Bitmap(origin.FileName), origin.Frame))
                {
                    var flipType = RotateFlipType.RotateNoneFlipNone;
                    // RotationAngle counts clockwise quarter turns: 1 gives 90°, 2 gives 180°, 3
                    // gives 270°. Any other value leaves the image as it is.
                    switch (origin.RotationAngle)
                    {
                        case 1:
                            flipType = RotateFlipType.Rotate90FlipNone;
                            break;
                        case 2:
                            flipType = RotateFlipType.Rotate180FlipNone;
                            break;
                        case 3:
                            flipType = RotateFlipType.Rotate270FlipNone;
                            break;
                    }
                    cutImage.RotateFlip(flipType);

                    // An older file for this locator is removed, read-only attribute included,
                    // before the new one is written.
                    if(File.Exists(targetFile))
                    {
                        File.SetAttributes(targetFile, FileAttributes.Normal);
                        File.Delete(targetFile);
                    }
                    var fileSize = FileSize(cutImage);
                    // save cut image in PicDB folder
                    if (fileSize > MaxPictureSize)
                    {
                        // File size follows pixel area, so the side lengths are scaled by the
                        // square root of the ratio. A 200000-byte picture gives sqrt(50000/200000)
                        // = 0.5, halving width and height.
                        var shrinked = ShrinkImage(cutImage, Math.Sqrt(MaxPictureSize / (double) fileSize));
                        shrinked.Save(targetFile, GetEncoderInfo(), GetCodecParams());
                        KeepOriginal(pictureFolder, origin);
                        // Set after KeepOriginal, so the flag becomes part of the description
                        // recorded for this locator.
                        origin.Downsized = true;
                    } else if (isFullFrame && flipType == RotateFlipType.RotateNoneFlipNone)
                    {
                        // Uncropped, unrotated and small enough, so the file is copied byte for
                        // byte and no uncut copy is kept.
                        CopyOriginal(origin, targetFile, locatorId);
                    }
                    else
                    {
                        // Cropped or rotated but small enough: re-encoded at quality 90, and the
                        // uncut source is kept for later recalculation.
                        cutImage.Save(targetFile, GetEncoderInfo(), GetCodecParams());
                        KeepOriginal(pictureFolder, origin);
                    }
                }
            }
        }

        /// <summary>
        /// Encodes the image as JPEG into memory and returns the byte count.
        /// </summary>
        private long FileSize(Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Jpeg);
                return stream.Length;
            }
        }

        private void KeepOriginal(string pictureFolder, PictureOrigin origin)
        {
            // Looks first for an uncut copy made earlier in this save, then for a file already in
            // the picture folder whose name is a known locator.
            var located = _origins.TryGetValue(origin.FileName, out string locator) ? locator : _pictureService.LookupPersistentLocator(origin.FileName);
            // uncut image in PicDB folder (for later recalulation)
            if (string.IsNullOrEmpty(located))
            {
                // The number is blocked because the uncut copy is not a pending key; without the
                // block, the next NextLocatorNumber call in this save would hand it out again.
                var locatorNo = NextLocatorNumber();
                _pictureService.BlockLocatorNumber(locatorNo);
                var uncutLocator = BuildLocatorId(locatorNo);
                var origFile = PictureRepository.FileNameOfLocator(uncutLocator, pictureFolder, false);
                CopyOriginal(origin, origFile, uncutLocator);
                // Records the uncut copy under the origin as CopyOriginal has just repointed it,
                // that is, at the copy itself.
                PictureRepository.AssignLocator(pictureFolder, uncutLocator, origin);
            }
            else
            {
                // An uncut copy already exists, so the origin is only repointed to it and no new
                // file is written.
                origin.FileName = PictureRepository.FileNameOfLocator(located, pictureFolder, false);
            }
        }

        /// <summary>
        /// File.Copy without overwrite, so an existing target makes it throw. The source-to-locator
        /// pair is remembered for later pictures in the same save, then the origin is repointed at
        /// the copy.
        /// </summary>
        private void CopyOriginal(PictureOrigin origin, string targetFile, string locator)
        {
            File.Copy(origin.FileName, targetFile);
            _origins[origin.FileName] = locator;
            origin.FileName = targetFile;
        }

        /// <summary>
        /// Linear scan comparing descriptions with ordinal string equality; returns null when none
        /// matches.
        /// </summary>
        private string LocatorOfDescription(string description)
        {
            foreach (var pending in _pendingPictures)
            {
                if (pending.Value.Description == description)
                {
                    return pending.Key;
                }
            }

            return null;
        }

        private int NextLocatorNumber()
        {
            using (LogManager.GetTracer(Logger))
            {
                // DefaultIfEmpty supplies 0 when no number is known, so the first locator is 1.
                return _pictureService.KnownLocatorNumbers().DefaultIfEmpty().Max() + 1;
            }
        }

        /// <summary>
        /// Prefix followed by the decimal number, e.g. 5 gives "picture5".
        /// </summary>
        private static string BuildLocatorId(int number)
        {
            using (LogManager.GetTracer(Logger))
            {
                return $"{LocatorPrefix}{number}";
            }
        }

        private static ImageCodecInfo GetEncoderInfo()
        {
            // Picks an installed encoder by its MIME type.
            return ImageCodecInfo.GetImageEncoders().FirstOrDefault(e => e.MimeType == "image/jpeg");
        }

        private static EncoderParameters GetCodecParams()
        {
            var result = new EncoderParameters(1);
            // One parameter only: JPEG quality 90 on the 0 to 100 scale.
            result.Param[0] = new EncoderParameter(Encoder.Quality, 90L);           
            return result;
        }

        private Bitmap ShrinkImage(Image image, double scale)
        {
            // Convert.ToInt32 rounds to the nearest integer; 1000 × 800 at scale 0.5 gives 500 ×
            // 400.
            var scaledWidth = Convert.ToInt32(image.Width * scale);
            var scaledHeight = Convert.ToInt32(image.Height * scale);
            var area = new Rectangle(0, 0, scaledWidth, scaledHeight);
            var bitmap = new Bitmap(scaledWidth, scaledHeight);
            // Keeps the source DPI so that the physical size metadata scales along with the
            // pixels.
            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (var target = Graphics.FromImage(bitmap))
            {
                using (var wrapMode = new ImageAttributes())
                {
                    // Mirrored tiling makes interpolation near the borders sample mirrored pixels
                    // instead of empty space, avoiding a faint edge fringe.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    target.DrawImage(image, area, 0, 0,image.Width,image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }
            return bitmap;
        }

        #endregion
    }
}
