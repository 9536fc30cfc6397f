/*
 * Drag-and-drop and mouse helpers for image fields: they accept only a single dropped .jpg, .gif,
 * .bmp or .png file, open the crop and enlarged-image dialogs, and turn clicks on the magnifier or
 * arrows into actions on a PictureChangeState. The drop checks run twice, once in AcceptImages
 * while dragging and again in DroppedImageFile on drop.
 */
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common
{
    public static class ImageHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ImageHelper));

        /// <summary>
        /// Sets Effect to Copy only when exactly one file with an accepted extension is dragged; in
        /// every other case Effect is left unchanged.
        /// </summary>
        public static void AcceptImages(this DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!e.Data.GetDataPresent("FileName"))
                {
                    return;
                }
                var dataObjects = (string[]) e.Data.GetData(DataFormats.FileDrop);
                if (dataObjects.Length != 1)
                {
                    return;
                }
                string ext = Path.GetExtension(dataObjects[0]);
                if (string.IsNullOrEmpty(ext))
                {
                    return;
                }
                if (ext.Equals(".jpg", StringComparison.OrdinalIgnoreCase)
                    || ext.Equals(".gif", StringComparison.OrdinalIgnoreCase)
                    || ext.Equals(".bmp", StringComparison.OrdinalIgnoreCase)
                    || ext.Equals(".png", StringComparison.OrdinalIgnoreCase))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// Repeats the file-count and extension checks of AcceptImages and returns the path, or an
        /// empty string when any check fails, so callers test for empty rather than null.
        /// </summary>
        public static string DroppedImageFile(this DragEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dataObjects = (string[]) e.Data.GetData(DataFormats.FileDrop);
                if (dataObjects.Length != 1)
                {
                    return string.Empty;
                }

                string ext = Path.GetExtension(dataObjects[0]);
                if (string.IsNullOrEmpty(ext))
                {
                    return string.Empty;
                }

                if (!ext.Equals(".jpg", StringComparison.OrdinalIgnoreCase)
                    && !ext.Equals(".gif", StringComparison.OrdinalIgnoreCase)
                    && !ext.Equals(".bmp", StringComparison.OrdinalIgnoreCase)
                    && !ext.Equals(".png", StringComparison.OrdinalIgnoreCase))
                {
                    return string.Empty;
                }

                return dataObjects[0];
            }
        }

        /// <summary>
        /// Returns the frame chosen in the crop dialog, which starts from the origin's current
        /// frame. A null origin or one failing CheckImage triggers the supplied message callback
        /// and yields null; cancelling or an invalid frame also yields null.
        /// </summary>
        public static IRelativeFrame CutToFrame(this PictureOrigin origin, Action fileNotFoundMessage)
        {
            if (origin == null || !PictureLoader.CheckImage(origin))
            {
                fileNotFoundMessage();
                return null;
            }
            using (var dlgFrame = new DlgCutToSize(origin.FileName)
                                  {
                                      Frame = origin.Frame
                                  })
            {
                bool result = dlgFrame.ShowDialog() == DialogResult.OK;
                if (!result)
                {
                    return null;
                }
                var frame = dlgFrame.Frame;
                return frame.Valid ? frame : null;
            }
        }

        /// <summary>
        /// Returns true whenever the click hits the magnifier, even when no usable picture exists
        /// and no dialog opens, so the caller can treat the click as handled either way.
        /// </summary>
        public static bool Magnify(this MouseEventArgs e, IImageProvider provider, PictureChangeState state)
        {
            if (!state.HitsMagnifier(e.Location)) return false;

            var currentPicture = state.PictureOrigin();
            if (currentPicture != null && PictureLoader.CheckImage(currentPicture))
            {
                using (var dlg = new DlgDisplayItemImage(state, provider.ImageTitle))
                {
                    dlg.ShowDialog();
                }
            }

            return true;
        }

        /// <summary>
        /// The direction comes from HitsArrow's out value; false means the click missed both arrows
        /// and nothing changed.
        /// </summary>
        public static bool Navigate(this MouseEventArgs e, PictureChangeState state)
        {
            if (!state.HitsArrow(e.Location, out bool next)) return false;

            state.Navigate(next);

            return true;
        }

        /// <summary>
        /// Copies PhotoPathes into an array on each call; an index past the end gives an empty
        /// string, for example index 2 with two paths.
        /// </summary>
        public static string PhotoPath(this IImageProvider provider, int imageIndex)
        {
            string[] paths = provider.PhotoPathes.ToArray();
            if (imageIndex >= paths.Length) return string.Empty;

            return paths[imageIndex];
        }
    }
}
