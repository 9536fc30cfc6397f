/*
 * Loads an image file into a PictureBox, crops it to the origin's frame and rotates it by the
 * origin's quarter-turn count, either synchronously or on a new thread. A static map remembers the
 * latest loader for each PictureBox, so when loads for the same box overlap, a load shows its
 * image only if it is still the latest. Lazy mode is a static switch set through Lazy, whose
 * IDisposable result restores the previous mode and fits a using block. SilhouetteIcon supplies
 * the placeholder shown while a lazy load runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture
{
    internal class PictureLoader
    {
        private delegate void SetImageCallback(Image image);
        readonly IPictureService _pictureService;
        readonly PictureBox _pictureBox;
        readonly PictureOrigin _origin;
        private PictureLoader(IPictureService pictureService, PictureBox pictureBox, PictureOrigin origin)
        {
            _pictureService = pictureService;
            _pictureBox = pictureBox;
            _origin = origin;
        }
        /// <summary>
        /// Shared across threads, so every access locks on the dictionary. Entries are replaced per
        /// box and never removed.
        /// </summary>
        private static readonly IDictionary<PictureBox, PictureLoader> PictureBoxLoaders = new Dictionary<PictureBox, PictureLoader>();
        private static bool _isLazy;

        /// <summary>
        /// Example: with lazy mode off, using (Lazy(true)) turns it on, and disposing the context
        /// turns it off again. Nested uses restore in reverse order.
        /// </summary>
        public static IDisposable Lazy(bool lazy)
        {
            var context = new LazyContext(_isLazy);
            _isLazy = lazy;
            return context;
        }

        /// <summary>
        /// Decodes the file only to test it. Returns false when the file is missing or when Bitmap
        /// throws ArgumentException for data it cannot read as an image; other exceptions
        /// propagate.
        /// </summary>
        public static bool CheckImage(PictureOrigin origin)
        {
            if (!File.Exists(origin.FileName))
            {
                return false;
            }
            try
            {
                StaticLoad(origin.FileName);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
        public static void LoadImage(IPictureService pictureService, PictureBox pictureBox, PictureOrigin origin, Silhouette silhouette)
        {
            // When a persistent locator is found, the service's stored image origin replaces the
            // given one.
            var persistentLocator = pictureService.LookupPersistentLocator(origin);
            var image = persistentLocator != null ? pictureService.LookupImage(persistentLocator) : origin;
            var pictureLoader = new PictureLoader(pictureService, pictureBox, image);
            // Registering before loading makes this loader current for the box, so an earlier lazy
            // load still running for it will drop its result.
            lock (PictureBoxLoaders)
            {
                PictureBoxLoaders[pictureBox] = pictureLoader;
            }
            if (_isLazy)
            {
                if (silhouette != Silhouette.None)
                {
                    pictureBox.Image = SilhouetteIcon.Get(silhouette);
                }
                // IOException and ArgumentException from an unreadable file are swallowed, leaving
                // any silhouette in place; other exceptions are not caught. In synchronous mode,
                // all exceptions reach the caller.
                var pictureLoaderThread = new Thread(() =>
                {
                    try
                    {
                        pictureLoader.Load();
                    }
                    catch (IOException)
                    {
                    }
                    catch (ArgumentException)
                    {
                    }
                });
                pictureLoaderThread.Start();
            }
            else
            {
                pictureLoader.Load();
            }
        }

        /// <summary>
        /// Reads the whole file into memory and decodes from a MemoryStream, so the file is closed
        /// when the method returns.
        /// </summary>
        private static Image StaticLoad(string imageFile)
        {
            using (var stream = new FileStream(imageFile, FileMode.Open, FileAccess.Read))
            {
                using (var reader = new BinaryReader(stream))
                {
                    using (var ms = new MemoryStream(reader.ReadBytes((int)stream.Length)))
                    {
                        return new Bitmap(ms);
                    }
                }
            }
        }

        /// <summary>
        /// Decoding, cropping and rotating run on the calling thread, which may be a background
        /// thread. Only the final assignment is marshalled to the UI thread, by SetImage.
        /// </summary>
        private void Load()
        {
            Image image = StaticLoad(_origin.FileName);
            image = CutToSize(image);
            image.RotateFlip(RotationAngle);
            bool isCurrent;
            lock (PictureBoxLoaders)
            {
                isCurrent = PictureBoxLoaders[_pictureBox] == this;
            }
            if (isCurrent)
            {
                SetImage(image);
            }
        }

        private class LazyContext : IDisposable
        {
            private readonly bool _wasLazy;

            public LazyContext(bool wasLazy)
            {
                _wasLazy = wasLazy;
            }

            public void Dispose()
            {
                _isLazy = _wasLazy;
            }
        }

        /// <summary>
        /// Crops only for a valid frame that does not cover the full image. The uncropped image is
        /// disposed when the service returns a different instance.
        /// </summary>
        private Image CutToSize(Image uncutImage)
        {
            if (_origin.Frame.Valid && !_origin.Frame.IsFull)
            {
                var image = _pictureService.CutImageToFrame(uncutImage, _origin.Frame);
                if (!ReferenceEquals(image, uncutImage))
                {
                    uncutImage.Dispose();
                }
                return image;
            }
            return uncutImage;
        }

        /// <summary>
        /// Maps the stored quarter-turn count to a clockwise rotation: 1 gives 90 degrees, 2 gives
        /// 180 and 3 gives 270. Any other value, including 0, leaves the image unrotated.
        /// </summary>
        private RotateFlipType RotationAngle
        {
            get
            {
                switch (_origin.RotationAngle)
                {
                    case 1:
                        return RotateFlipType.Rotate90FlipNone;
                    case 2:
                        return RotateFlipType.Rotate180FlipNone;
                    case 3:
                        return RotateFlipType.Rotate270FlipNone;
                    default:
                        return RotateFlipType.RotateNoneFlipNone;
                }
            }
        }

        /// <summary>
        /// From another thread, it calls itself on the box's UI thread with Invoke, which blocks
        /// until the assignment is done.
        /// </summary>
        private void SetImage(Image image)
        {
            if (_pictureBox.InvokeRequired)
            {
                var d = new SetImageCallback(SetImage);
                _pictureBox.Invoke(d, new object[] { image });
            }
            else
            {
                _pictureBox.Image = image;
            }
        }
    }

    public class SilhouetteIcon
    {
        /// <summary>
        /// Only NoLocation has an icon; every other value returns null.
        /// </summary>
        public static Bitmap Get(Silhouette silhouette)
        {
            if (silhouette == com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common.Silhouette.NoLocation)
            {
                return Resources.Orte_Nobody_128;
            }
            return null;
        }
    }
}
