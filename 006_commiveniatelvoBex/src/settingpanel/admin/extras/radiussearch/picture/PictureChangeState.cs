/*
 * Keeps the ordered list of picture locators shown in one PictureBox as a single content string,
 * and plugs it into the change tracking of CustomChangeState. Each editing method splits the
 * current string into a list and changes the list and the selected index. It then hands the joined
 * result to SetContent and raises ImageChange. SetCurrentContent, UndoContent and RedoContent
 * store content through Commit, which also writes the resolvable locators back to the provider. A
 * Paint handler draws overlays through PictureDecorator and passes it the flags that its hit tests
 * use.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using com.mivenia.framework.states.custom;

using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.picture
{
    public class PictureChangeState : CustomChangeState<string>
    {
        private readonly PictureBox _pictureBox;
        private readonly PictureDecorator _pictureDecorator;
        private readonly IPictureService _pictureService;

        /// <summary>
        /// Source of the photo paths. DisplayCurrentContent reads _provider.Silhouette, so
        /// SetProvider has to run before anything is displayed.
        /// </summary>
        private IImageProvider _provider;
        /// <summary>
        /// Zero-based position of the selected locator within the split current content.
        /// </summary>
        private int _imageIndex;

        /// <summary>
        /// Baseline for CompareToInitial and the target of UndoContent; SaveContent moves it
        /// forward to the current content.
        /// </summary>
        private string _contentInitial;
        private string _contentCurrent;
        /// <summary>
        /// Content that was current at the last undo, restored by RedoContent.
        /// </summary>
        private string _contentUndone;

        public PictureChangeState(PictureBox pictureBox, IPictureService pictureService, bool extendedStyle)
        {
            this.Name = pictureBox.Name;
            _pictureBox = pictureBox;
            _pictureDecorator = new PictureDecorator(pictureBox, extendedStyle);
            _pictureBox.Paint -= DecoratePictureBox;
            _pictureBox.Paint += DecoratePictureBox;
            _pictureService = pictureService;
        }

        public event System.Action<IImageProvider> ImageChange;
        private void ImageChanged()
        {
            ImageChange?.Invoke(_provider);
        }

        public bool HasImage => _contentCurrent.SplitFromString().ToList().Count > 0;

        /// <summary>
        /// True unless the selection is the last entry: with 3 locators it is true at index 1 and
        /// false at index 2.
        /// </summary>
        public bool HasNextImage => _imageIndex < _contentCurrent.SplitFromString().ToList().Count - 1;

        public bool HasPreviousImage => _imageIndex > 0;

        /// <summary>
        /// True when there is no selected origin, the origin has no frame, or its frame covers the
        /// whole image. The context menu uses it to enable removing a cut.
        /// </summary>
        public bool IsFullFrame { get { var origin = PictureOrigin(); return origin?.Frame == null || origin.Frame.IsFull; } }

        /// <summary>
        /// Switching providers resets the selection to the first picture and loads content from the
        /// provider's paths. It passes true as SetContent's first argument, where the editing
        /// methods pass false.
        /// </summary>
        public void SetProvider(IImageProvider provider)
        {
            _provider = provider;
            _imageIndex = 0;
            using (PictureLoader.Lazy(false))
            {
                SetContent(true, LocatorsFromProvider());
            }
        }

        /// <summary>
        /// Registers the file, or reuses its persistent locator, then appends it and selects it:
        /// with two pictures already present, the new one gets index 2.
        /// </summary>
        public void AddPicture(string fileName, bool deleteAfterUsage)
        {
            var locator = RegisterOrigin(new PictureOrigin {FileName = fileName}, deleteAfterUsage);
            var photos = _contentCurrent.SplitFromString().ToList();
            photos.Add(locator);
            _imageIndex = photos.Count - 1;
            SetContent(false, photos.JoinFromArray());
            ImageChanged();
        }

        /// <summary>
        /// Removes the selected locator and returns the selection to the first one. If the index is
        /// past the end, the list is passed on unchanged, but SetContent and ImageChange still run.
        /// </summary>
        public void RemovePicture()
        {
            var photos = _contentCurrent.SplitFromString().ToList();
            if (_imageIndex < photos.Count)
            {
                photos.RemoveAt(_imageIndex);
                _imageIndex = 0;
            }
            SetContent(false, photos.JoinFromArray());
            ImageChanged();
        }

        /// <summary>
        /// Moves the selected locator to the front and keeps it selected there: [a,b,c] at index 2
        /// becomes [c,a,b] at index 0.
        /// </summary>
        public void BringToFront()
        {
            var photos = _contentCurrent.SplitFromString().ToList();
            if (_imageIndex < photos.Count)
            {
                var picture = photos[_imageIndex];
                photos.RemoveAt(_imageIndex);
                photos.Insert(0, picture);
                _imageIndex = 0;
            }
            SetContent(false, photos.JoinFromArray());
            ImageChanged();
        }

        /// <summary>
        /// Moves the selected locator to the end but selects index 0, so [a,b,c] at index 1 becomes
        /// [a,c,b] with a shown.
        /// </summary>
        public void BringToBack()
        {
            var photos = _contentCurrent.SplitFromString().ToList();
            if (_imageIndex < photos.Count)
            {
                var picture = photos[_imageIndex];
                photos.RemoveAt(_imageIndex);
                photos.Add(picture);
                _imageIndex = 0;
            }
            SetContent(false, photos.JoinFromArray());
            ImageChanged();
        }

        /// <summary>
        /// Returns false without changes when there is no selected origin or
        /// PictureLoader.CheckImage rejects it. Otherwise the rotation is stored on the origin,
        /// which is re-registered, and its locator replaces the selected one.
        /// </summary>
        public bool RotatePicture(Rotation direction)
        {
            var origin = PictureOrigin();
            if (origin == null || !PictureLoader.CheckImage(origin)) { return false; }
            switch (direction)
            {
                case Rotation.ToTheRight:
                    // Rotation steps cycle through 0..3. Turning left adds 3 instead of
                    // subtracting 1 so the remainder never goes negative, e.g. 0 becomes 3.
                    origin.RotationAngle = (origin.RotationAngle + 1) % 4;
                    break;
                case Rotation.ToTheLeft:
                    origin.RotationAngle = (origin.RotationAngle + 3) % 4;
                    break;
            }
            var locator = RegisterOrigin(origin, false);
            var photos = _contentCurrent.SplitFromString().ToList();
            photos[_imageIndex] = locator;
            SetContent(false, photos.JoinFromArray());
            ImageChanged();
            return true;
        }

        /// <summary>
        /// Sets the frame on the selected origin and swaps in the locator of the re-registered
        /// origin; unlike RotatePicture it does not check the image first.
        /// </summary>
        public void CutToFramePicture(IRelativeFrame frame)
        {
            var origin = PictureOrigin();
            if (origin == null) { return; }
            origin.Frame = frame;
            var locator = RegisterOrigin(origin, false);
            var photos = _contentCurrent.SplitFromString().ToList();
            photos[_imageIndex] = locator;
            SetContent(false, photos.JoinFromArray());
            ImageChanged();
        }

        public bool HitsMagnifier(Point point) { return _pictureDecorator.HitsMagnifier(point); }

        public bool HitsArrow(Point point, out bool left) { return _pictureDecorator.HitsArrow(point, out left); }

        /// <summary>
        /// Callers keep the index in range: GotoImage tests HasPreviousImage or HasNextImage before
        /// calling this.
        /// </summary>
        public void Navigate(bool previous)
        {
            var step = previous ? -1 : 1;
            _imageIndex += step;
            DisplayCurrentContent();
        }

        /// <summary>
        /// Selects the given locator and redisplays; a locator not found in the current content
        /// leaves the selection unchanged.
        /// </summary>
        public void ToLocator(string locator)
        {
            var index = _contentCurrent.SplitFromString().ToList().IndexOf(locator);
            if (index < 0) { return; }
            _imageIndex = index;
            DisplayCurrentContent();
        }

        /// <summary>
        /// Resolves the selected locator through the picture service. Returns null when the index
        /// is past the end or the locator is empty.
        /// </summary>
        public PictureOrigin PictureOrigin()
        {
            var photos = _contentCurrent.SplitFromString().ToList();
            var locator = _imageIndex < photos.Count ? photos[_imageIndex] : null;
            return string.IsNullOrEmpty(locator) ? null : _pictureService.LookupOrigin(locator);
        }

        protected override void InitializeContent(string content) { _contentInitial = content; }

        protected override bool CompareToInitial(string content) { return content == _contentInitial; }

        protected override void SetCurrentContent(string content) { Commit(content); }

        /// <summary>
        /// Menu items stay disabled unless the image loads. With no usable origin, or when loading
        /// throws ArgumentException, the provider's silhouette icon is shown instead, and nothing
        /// at all for Silhouette.NoImage.
        /// </summary>
        protected override void DisplayCurrentContent()
        {
            EnablePictureMenus(false);
            var silhouette = _provider.Silhouette;
            var origin = PictureOrigin();
            if (origin != null && PictureLoader.CheckImage(origin))
            {
                try
                {
                    PictureLoader.LoadImage(_pictureService, _pictureBox, origin, silhouette);
                    EnablePictureMenus(true);
                }
                catch (System.ArgumentException)
                {
                    _pictureBox.Image = silhouette != Silhouette.NoImage ? SilhouetteIcon.Get(silhouette) : null;
                }
            }
            else
            {
                _pictureBox.Image = silhouette != Silhouette.NoImage ? SilhouetteIcon.Get(silhouette) : null;
            }
        }

        protected override void SaveContent() { _contentInitial = _contentCurrent; }

        /// <summary>
        /// Keeps the current content so RedoContent can return to it, then restores the initial
        /// content.
        /// </summary>
        protected override void UndoContent()
        {
            _contentUndone = _contentCurrent;
            Commit(_contentInitial);
        }

        protected override void RedoContent() { Commit(_contentUndone); }

        public override Control WatchedControl { get { return _pictureBox; } }

        /// <summary>
        /// Single place where the current content changes. The provider receives only locators the
        /// service can resolve to an image, or all of them when there is no service.
        /// </summary>
        private void Commit(string content)
        {
            _contentCurrent = content;
            if (_provider != null)
            {
                _provider.PhotoPathes = _contentCurrent.SplitFromString().Where(p => _pictureService == null || _pictureService.LookupImage(p) != null);
            }
        }

        /// <summary>
        /// With any locators it draws the magnifier, plus a left arrow when a previous picture
        /// exists and a right arrow when a next one exists; 3 locators at index 0 give the
        /// magnifier and the right arrow. The flags always reach the decorator afterwards for hit
        /// testing, even with no content.
        /// </summary>
        private void DecoratePictureBox(object sender, PaintEventArgs e)
        {
            var count = _contentCurrent.SplitFromString().Count();
            if (count > 0)
            {
                _pictureDecorator.DrawMagnifier(e.Graphics, e.ClipRectangle);
                if (_imageIndex > 0) { _pictureDecorator.DrawLeftArrow(e.Graphics, e.ClipRectangle); }
                if (_imageIndex < count - 1) { _pictureDecorator.DrawRightArrow(e.Graphics, e.ClipRectangle); }
            }
            _pictureDecorator.NotifyContent(count > 0, _imageIndex > 0, _imageIndex < count - 1);
        }

        /// <summary>
        /// Prefers an existing persistent locator for the origin and registers a new one only when
        /// the service has none.
        /// </summary>
        private string RegisterOrigin(PictureOrigin origin, bool deleteAfterUsage)
        {
            return _pictureService.LookupPersistentLocator(origin) ?? _pictureService.RegisterOrigin(origin, deleteAfterUsage);
        }

        /// <summary>
        /// Enables or disables every item of the box's context menu, if it has one.
        /// </summary>
        private void EnablePictureMenus(bool enabled)
        {
            if (_pictureBox.ContextMenuStrip == null) { return; }
            foreach (var item in _pictureBox.ContextMenuStrip.Items)
            {
                ((ToolStripItem)item).Enabled = enabled;
            }
        }

        /// <summary>
        /// Builds the content string from the provider, dropping empty paths and paths the service
        /// cannot resolve to an image, joined with commas.
        /// </summary>
        private string LocatorsFromProvider()
        {
            return string.Join(",", _provider.PhotoPathes.Where(p => !string.IsNullOrEmpty(p) && _pictureService.LookupImage(p) != null).ToArray());
        }
    }
}
