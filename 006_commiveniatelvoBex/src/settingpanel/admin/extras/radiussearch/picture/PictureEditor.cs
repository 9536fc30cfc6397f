/*
 * Abstract base for picture editing commands: it forwards them to a PictureChangeState and reads
 * the image provider. Subclasses supply the menu icons and the insert text, which
 * PictureContextMenu reads together with the state flags exposed here. Each command runs inside a
 * logging tracer scope. Where the change state cannot act on the selected original photo, most
 * commands report it through XMessageBox.
 */
using System.Drawing;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture
{
    public abstract class PictureEditor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PictureEditor));

        private readonly PictureChangeState _state;
        private readonly IImageProvider _provider;

        public abstract Image RotateLeftIcon { get; }
        public abstract Image RotateRightIcon { get; }
        public abstract Image CutToSizeIcon { get; }
        public abstract Image RemoveIcon { get; }
        public abstract Image InsertIcon { get; }
        public abstract string InsertText { get; }

        protected PictureEditor(PictureChangeState state, IImageProvider provider)
        {
            using (LogManager.GetTracer(Logger))
            {
                _state = state;
                _provider = provider;
            }
        }

        /// <summary>
        /// Query properties treat a null state as having no images and a full frame. The rotation,
        /// removal and ordering commands call the state directly and need a non-null one.
        /// </summary>
        public bool IsNull() { return _state == null; }

        public bool IsFullFrame { get { return _state == null || _state.IsFullFrame; } }

        public bool ProviderIsNotNull { get { return _provider != null && _provider.IsNotNull; } }

        /// <summary>
        /// Empty sequence when there is no provider.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> PhotoPathes { get { return _provider == null ? new string[0] : _provider.PhotoPathes; } }

        public bool HasNextImage { get { return _state != null && _state.HasNextImage; } }

        public bool HasImages { get { return _state != null && _state.HasImage; } }

        public bool HasPrevImage { get { return _state != null && _state.HasPreviousImage; } }

        /// <summary>
        /// Each RemovePicture resets the selection to 0, so later passes remove the first entry
        /// until HasImages is false.
        /// </summary>
        public void RemoveAllPictures()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (IsNull()) { return; }
                while (HasImages)
                {
                    _state.RemovePicture();
                }
            }
        }

        public void AddPicture(string fileName, bool deleteAfterUsage)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsNull()) { _state.AddPicture(fileName, deleteAfterUsage); }
            }
        }

        /// <summary>
        /// Handles left clicks only. Magnify is tried first and Navigate only when Magnify
        /// declines; the result tells whether the click was consumed.
        /// </summary>
        public bool OnImageMouseClick(MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (IsNull() || e.Button != MouseButtons.Left) { return false; }
                if (ImageHelper.Magnify(e, _provider, _state) || ImageHelper.Navigate(e, _state)) { return true; }
                return false;
            }
        }

        /// <summary>
        /// Shows a message when the state reports that the origin is missing or fails
        /// PictureLoader.CheckImage.
        /// </summary>
        public void RotateImageRight(string caption)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_state.RotatePicture(Rotation.ToTheRight))
                {
                    XMessageBox.Show("das_originalfoto_wurde_nicht_gefunden_");
                }
            }
        }

        public void RotateImageLeft(string caption)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_state.RotatePicture(Rotation.ToTheLeft))
                {
                    XMessageBox.Show("das_originalfoto_wurde_nicht_gefunden_");
                }
            }
        }

        /// <summary>
        /// Returns silently when nothing is selected. ImageHelper.CutToFrame gets a callback that
        /// reports a missing original, and a null frame means nothing is applied.
        /// </summary>
        public void ImageCutToSize(string caption)
        {
            using (LogManager.GetTracer(Logger))
            {
                var origin = IsNull() ? null : _state.PictureOrigin();
                if (origin == null) { return; }
                var frame = ImageHelper.CutToFrame(origin, () =>
                {
                    XMessageBox.Show(caption, "das_originalfoto_wurde_nicht_gefunden_");
                });
                if (frame != null) { _state.CutToFramePicture(frame); }
            }
        }

        /// <summary>
        /// Resetting the cut stores RelativeFrame.Full, after which IsFullFrame is true again.
        /// </summary>
        public void ImageRemoveCut(string caption)
        {
            using (LogManager.GetTracer(Logger))
            {
                var origin = IsNull() ? null : _state.PictureOrigin();
                if (origin == null || !PictureLoader.CheckImage(origin))
                {
                    XMessageBox.Show(caption, "das_originalfoto_wurde_nicht_gefunden_");
                    return;
                }
                _state.CutToFramePicture(RelativeFrame.Full);
            }
        }

        /// <summary>
        /// Opens a modal dialog on the change state, titled with the provider's image title; this
        /// needs a non-null provider.
        /// </summary>
        public void ImageZoom(string caption)
        {
            using (LogManager.GetTracer(Logger))
            {
                var origin = IsNull() ? null : _state.PictureOrigin();
                if (origin == null || !PictureLoader.CheckImage(origin))
                {
                    XMessageBox.Show(caption, "das_originalfoto_wurde_nicht_gefunden_");
                    return;
                }
                using (var dlg = new dialog.DlgDisplayItemImage(_state, _provider.ImageTitle)) { dlg.ShowDialog(); }
            }
        }

        /// <summary>
        /// Returns silently when the current picture is unusable, and moves only within bounds, so
        /// Navigate never steps past either end.
        /// </summary>
        public void GotoImage(string caption, bool previous)
        {
            using (LogManager.GetTracer(Logger))
            {
                var origin = IsNull() ? null : _state.PictureOrigin();
                if (origin == null || !PictureLoader.CheckImage(origin)) { return; }
                if ((previous && _state.HasPreviousImage) || (!previous && _state.HasNextImage)) { _state.Navigate(previous); }
            }
        }

        public void ShowLightBox(IPictureService pictureService)
        {
        }


        public void DeleteWithLightBox(IPictureService pictureService)
        {
        }

        public void ImageRemove()
        {
            using (LogManager.GetTracer(Logger))
            {
                _state.RemovePicture();
            }
        }

        public void BringToFront()
        {
            using (LogManager.GetTracer(Logger))
            {
                _state.BringToFront();
            }
        }

        public void BringToBack()
        {
            using (LogManager.GetTracer(Logger))
            {
                _state.BringToBack();
            }
        }

        /// <summary>
        /// Lets the menu pull its icons, texts and enabled states from this editor.
        /// </summary>
        public void ConfigureContextMenu(PictureContextMenu menu)
        {
            menu.Configure(this);
        }
    }
}
