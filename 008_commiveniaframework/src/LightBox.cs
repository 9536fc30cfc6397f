/*
 * Shows image thumbnails in a scrollable, page-oriented grid. Its contents come either from a
 * folder or file list, read on background threads by FolderScanner, or, when a query announces
 * more than 300 images, from a moving window of that query filled through ProvideImageHandler and
 * AddImageScope. ImageControls sit in _flowLayoutPanel in display order. ArrangeImages derives
 * columns, rows and pages from the panel size and rebuilds LightBoxGrid, whose row lookups start
 * lazy loading when navigation nears the edge of the loaded window. Images leaving the window
 * become placeholders that keep their file name and can be restored, while _mapQueryIdForFileName
 * and _mapFileNameForQueryId tie files to query indices across reloads. Keyboard, mouse and
 * status-bar buttons drive activation, selection and paging, and report changes through the public
 * events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.framework.Properties;

namespace com.mivenia.framework
{
    /// <summary>
    /// A lightbox control that lets users browse through images.
    /// </summary>
    public class LightBox : UserControl, IProvider
    {
       
        /// <summary>
        /// Up to this number of images a set is loaded completely; larger sets are loaded lazily.
        /// </summary>
        const int MaximumNumberOfImages = 300;

        /// <summary>
        /// Called when the user hovers over a control.
        /// </summary>
        public event ControlHoveredEvent ControlHovered;

        /// <summary>
        /// Called when the lightbox requests a close.
        /// </summary>
        public event RequestCloseEvent RequestClose;

        /// <summary>
        /// Called when the number of images changes.
        /// </summary>
        public event CountImagesChangedEvent CountImagesChanged;

       
        /// <summary>
        /// Called when the active image changes.
        /// </summary>
        public event ActiveImageChangedEvent ActiveImageChanged;

        /// <summary>
        /// Called when the number of selected images changes.
        /// </summary>
        public event CountSelectedImagesChangedEvent CountSelectedImagesChanged;

        /// <summary>
        /// Called when the image size changes.
        /// </summary>
        public event ImageSizeEvent ImageSizeChanged;

        /// <summary>
        /// Called when a set of images has completely loaded.
        /// </summary>
        public event AddImageSetFinishedEvent AddImageSetFinished;

        /// <summary>
        /// Called when the number of pages or the current page changes.
        /// </summary>
        public event PagesChangedEvent PagesChanged;

        /// <summary>
        /// Dealing with tool tips.
        /// </summary>
        readonly ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// Creates the LightBox and hooks up its events.
        /// </summary>
        public LightBox()
        {
            // Must run before the wiring below, because every button, panel and menu item
            // referenced here is created by InitializeComponent.
            InitializeComponent();
            // In design mode the control stops after building its layout, so no events, scanner or
            // tool tips are set up.
            if (DesignMode)
            {
                return;
            }
            Load += OnLoad;
            HandleDestroyed += OnClosed;
            // Starts with nothing selected; OnCountSelectedImagesChanged later keeps this count
            // and the accept button in step.
            CountSelectedImages = 0;

            // Each hover raises ControlHovered with the field name as a literal string, so
            // listeners match on these exact texts; image controls report "imageControl" instead
            // through OnImageControlOnMouseHover.
            _btnOpenInClassic.MouseHover += (sender, args) => OnControlHovered("_btnOpenInClassic");
            _btnAccept.MouseHover += (sender, args) => OnControlHovered("_btnAccept");
            _btnGotoImageNumber.MouseHover += (sender, args) => OnControlHovered("_btnGotoImageNumber");
            _btnGotoPageNumber.MouseHover += (sender, args) => OnControlHovered("_btnGotoPageNumber");
            _btnGotoX.MouseHover += (sender, args) => OnControlHovered("_btnGotoX");
            _btnLargeThumbs.MouseHover += (sender, args) => OnControlHovered("_btnLargeThumbs");
            _btnMarkAll.MouseHover += (sender, args) => OnControlHovered("_btnMarkAll");
            _btnMarkAllVisible.MouseHover += (sender, args) => OnControlHovered("_btnMarkAllVisible");
            _btnMarkNone.MouseHover += (sender, args) => OnControlHovered("_btnMarkNone");
            _btnMediumThumbs.MouseHover += (sender, args) => OnControlHovered("_btnMediumThumbs");
            _btnMoveFirst.MouseHover += (sender, args) => OnControlHovered("_btnMoveFirst");
            _btnMoveLast.MouseHover += (sender, args) => OnControlHovered("_btnMoveLast");
            _btnMoveNext.MouseHover += (sender, args) => OnControlHovered("_btnMoveNext");
            _btnMovePrevious.MouseHover += (sender, args) => OnControlHovered("_btnMovePrevious");
            _btnSettings.MouseHover += (sender, args) => OnControlHovered("_btnSettings");
            _btnSmallThumbs.MouseHover += (sender, args) => OnControlHovered("_btnSmallThumbs");
            _btnStatusDB.MouseHover += (sender, args) => OnControlHovered("_btnStatusDB");
            _btnStatusDBActive.MouseHover += (sender, args) => OnControlHovered("_btnStatusDBActive");
            _btnStatusDBReactivating.MouseHover += (sender, args) => OnControlHovered("_btnStatusDBReactivating");
            _btnStatusFolder.MouseHover += (sender, args) => OnControlHovered("_btnStatusFolder");
            _btnStatusFolderActive.MouseHover += (sender, args) => OnControlHovered("_btnStatusFolderActive");
            _btnStatusFolderReactivating.MouseHover += (sender, args) => OnControlHovered("_btnStatusFolderReactivating");
            _btnToggleMark.MouseHover += (sender, args) => OnControlHovered("_btnToggleMark");

            // The scanner raises its three events on its own background thread; the handlers reach
            // the UI through SafeInvokeMethod inside AddImage and FinishLoadImageSet.
            _folderscanner = new FolderScanner(this);
            _folderscanner.StartLoadingFolder += StartLoadImageSet;
            _folderscanner.AddImageFromFolder += LoadImageFromImageSet;
            _folderscanner.EndLoadingFolder += FinishLoadImageSet;

            // Presses, releases and moves on both panels are converted into LightBox client
            // coordinates and fed into the overridden mouse methods, so a rubber band can start
            // over empty panel space as well as over an image.
            LightBoxPanel.AutoScroll = true;
            LightBoxPanel.MouseDown += RedirectMouseDown;
            LightBoxPanel.MouseUp += RedirectMouseUp;
            LightBoxPanel.MouseMove += RedirectMouseMove;
            _flowLayoutPanel.MouseDown += RedirectMouseDown;
            _flowLayoutPanel.MouseUp += RedirectMouseUp;
            _flowLayoutPanel.MouseMove += RedirectMouseMove;
            // Resize only trims and centres the flow panel; the full ArrangeImages waits for the
            // form's ResizeEnd, hooked in OnLoad, or for a window state change.
            Resize += LightBoxResize;
            // Thumb releases and wheel turns rebuild the layout and row visibility, which paging
            // and the position labels read.
            LightBoxPanel.Scroll += LightBoxScroll;
            LightBoxPanel.MouseWheel += LightBoxPanelMouseWheel;
            // DisableTooltips is read here, before any caller can set it, so with its default of
            // false ShowAlways is switched on; OnLoad checks the flag again before assigning
            // texts.
            if (!DisableTooltips)
            {
                _toolTip.ShowAlways = true;
            }
        }

        /// <summary>
        /// Runs when the window handle goes away: scanner threads are stopped, and _isClosed makes
        /// the image-adding paths return at once instead of touching the control.
        /// </summary>
        void OnClosed(object sender, EventArgs e)
        {
            StopThreads();
            _isClosed = true;
        }

        /// <summary>
        /// During a drag resize this only fits the flow panel to whole thumbnail cells and centres
        /// it; rows, pages and visibility are recomputed later in ResizeEnd.
        /// </summary>
        void LightBoxResize(object sender, EventArgs e)
        {
            // A change of the window state raises no ResizeEnd, so it is rearranged at once.
            var form = FindForm();
            // The stored window state lets a maximise or restore rearrange immediately; a change
            // to Minimized falls through to the drag branch below.
            if (form != null && form.WindowState != _windowStateBefore)
            {
                _windowStateBefore = form.WindowState;
                if (form.WindowState != FormWindowState.Minimized)
                {
                    _resizeInProgress = false;
                    _resizeWidthBefore = LightBoxPanel.Width;
                    ArrangeImages();
                    return;
                }
            }
            // The size is captured only on the first event of a drag, so ResizeEnd compares the
            // final size with the size before the drag began.
            if (!_resizeInProgress)
            {
                _resizeSizeBefore = new Size(LightBoxPanel.Width, LightBoxPanel.Height);
            }
            _resizeInProgress = true;
            var widthScrollbar = LightBoxPanel.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0;
            var clientWidth = LightBoxPanel.Width - widthScrollbar;
            var cellWidth = ImageSize + ImageControl.HorizontalMargin;
            // Overlap is the leftover width that cannot hold a whole cell. For example, client
            // width 470 and cell width 110 leave 30, so the panel gets 440 pixels and starts 15
            // pixels in.
            var overlap = clientWidth % cellWidth;
            // The width is widened only while the panel grows; when it shrinks, the old width
            // stays until ArrangeImages sets the new one.
            if (_resizeWidthBefore < LightBoxPanel.Width)
            {
                _flowLayoutPanel.Width = clientWidth - overlap;
            }
            _flowLayoutPanel.Left = overlap / 2;
            // Remembered for the grow-or-shrink test of the next Resize event.
            _resizeWidthBefore = LightBoxPanel.Width;
        }

        /// <summary>
        /// Runs once the control is loaded. It fixes the starting thumbnail size, hooks the hosting
        /// form and configures the status-bar buttons from the accept flags and handlers the caller
        /// has set.
        /// </summary>
        void OnLoad(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            // Because _imageSize is still 0, this assignment passes the setter's change check and
            // runs the first ArrangeImages.
            ImageSize = 100;
            // Climbs the parent chain until a Form is found, so the control must be placed inside
            // a Form before it loads.
            var parent = Parent;
            while (!(parent is Form))
            {
                parent = parent.Parent;
            }
            var form = parent as Form;
            // Only the form raises ResizeEnd, so the final rearrangement after a drag depends on
            // this subscription.
            form.ResizeEnd += ResizeEnd;

            // The accept button is shown for either accept mode but starts disabled;
            // OnCountSelectedImagesChanged enables it once the selection fits the mode.
            _btnAccept.Visible = AcceptSingleImages || AcceptMultipleImages;
            _btnAccept.Enabled = false;
            // Calling the handler with true only asks whether a hand-over is possible; the button
            // is shown only when it answers yes.
            _btnOpenInClassic.Visible = QueryHandedOverHandler != null && QueryHandedOverHandler(true);

            // When both accept flags are set, the multiple-images text assigned next overwrites
            // this one.
            if (AcceptSingleImages && !DisableTooltips)
            {
                _toolTip.SetToolTip(_btnAccept, CloseOnAccept ? "Selektiertes Bild übernehmen und schließen" : "Selektiertes Bild übernehmen");
            }
            if (AcceptMultipleImages && !DisableTooltips)
            {
                _toolTip.SetToolTip(_btnAccept, CloseOnAccept ? "Selektierte Bilder übernehmen und schließen" : "Selektierte Bilder übernehmen");
            }
            if (!DisableTooltips)
            {
                _toolTip.SetToolTip(_btnStatusDBReactivating, "Bilder werden nachgeladen");
                _toolTip.SetToolTip(_btnStatusDBActive, "Bilder werden aus dem Cache geholt");
                _toolTip.SetToolTip(_btnStatusDB, "Bilder werden bei Bedarf nachgeladen");
                _toolTip.SetToolTip(_btnStatusFolderReactivating, "Lade Bilder in den Cache");
                _toolTip.SetToolTip(_btnStatusFolderActive, "Bilder werden aus dem Cache geholt");
                _toolTip.SetToolTip(_btnStatusFolder, "Alle Bilder sind im Cache");
                _toolTip.SetToolTip(_btnOpenInClassic, "Bildmenge in mivenia Classic anzeigen");
            }

            // A fully transparent border colour (alpha 0) keeps the flat buttons free of a visible
            // border.
            _btnMoveFirst.FlatAppearance.BorderColor =
                _btnMoveLast.FlatAppearance.BorderColor =
                _btnMoveNext.FlatAppearance.BorderColor =
                _btnMovePrevious.FlatAppearance.BorderColor =
                _btnSettings.FlatAppearance.BorderColor =
                _btnGotoX.FlatAppearance.BorderColor =
                _btnStatusDB.FlatAppearance.BorderColor =
                _btnStatusDBActive.FlatAppearance.BorderColor =
                _btnStatusDBReactivating.FlatAppearance.BorderColor =
                _btnStatusFolder.FlatAppearance.BorderColor =
                _btnStatusFolderActive.FlatAppearance.BorderColor =
                _btnStatusFolderReactivating.FlatAppearance.BorderColor =
                _btnSettings.FlatAppearance.BorderColor =
                _btnOpenInClassic.FlatAppearance.BorderColor =
                _btnAccept.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
        }

        /// <summary>
        /// Ends the drag that LightBoxResize tracked. It rearranges only when the panel size
        /// differs from the size recorded at the start, so moving the form without resizing
        /// triggers no layout pass.
        /// </summary>
        void ResizeEnd(object sender, EventArgs e)
        {
            _resizeInProgress = false;
            if (LightBoxPanel.Width != _resizeSizeBefore.Width || LightBoxPanel.Height != _resizeSizeBefore.Height)
            {
                ArrangeImages();
            }
        }

        /// <summary>
        /// Called when the user hovers over a control.
        /// </summary>
        /// <param name="controlName">The name of the control the user hovered over.</param>
        void OnControlHovered(string controlName)
        {
            if (ControlHovered != null)
            {
                ControlHovered(controlName);
            }
        }

        /// <summary>
        /// Called when the LightBox requests a close.
        /// </summary>
        void OnRequestClose()
        {
            if (RequestClose != null)
            {
                RequestClose();
            }
        }

        /// <summary>
        /// Called when the number of images changes.
        /// 
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="rowsCompletelyVisible"></param>
        /// <param name="rowsPartlyVisible"></param>
        void OnCountImagesChanged(int rows, int cols, int rowsCompletelyVisible, int rowsPartlyVisible)
        {
            if (CountImagesChanged != null)
            {
                CountImagesChanged(rows, cols, rowsCompletelyVisible, rowsPartlyVisible);
            }
            // Labels are refreshed after the subscribers have run, so the status row shows the
            // counts just announced.
            UpdatePositionLabel();
        }

        /// <summary>
        /// Called when the active image changes.
        /// </summary>
        /// <param name="index"></param>
        void OnActiveImageChanged(int index)
        {
            if (ActiveImageChanged != null)
            {
                ActiveImageChanged(index);
            }
            UpdatePositionLabel();
        }

        /// <summary>
        /// Called when the number of selected images changes.
        /// </summary>
        /// <param name="selected"></param>
        void OnCountSelectedImagesChanged(int selected)
        {
            // The count is stored before the event is raised, so handlers and UpdatePositionLabel
            // read the new value through CountSelectedImages.
            CountSelectedImages = selected;
            if (CountSelectedImagesChanged != null)
            {
                CountSelectedImagesChanged(selected);
            }
            UpdatePositionLabel();
            // Single acceptance needs exactly one selected image, multiple acceptance at least
            // one; if both flags are set, the single rule decides.
            if (AcceptSingleImages)
            {
                _btnAccept.Enabled = selected == 1;
            }
            else if (AcceptMultipleImages)
            {
                _btnAccept.Enabled = selected > 0;
            }
        }

        /// <summary>
        /// Called when the image size changes.
        /// </summary>
        /// <param name="imageSize"></param>
        void OnImageSizeChanged(int imageSize)
        {
            if (ImageSizeChanged != null)
            {
                ImageSizeChanged(imageSize);
            }
            UpdatePositionLabel();
        }

        /// <summary>
        /// Called when a set of image has successfully been added.
        /// </summary>
        void OnImageScanFolderFinished()
        {
            if (AddImageSetFinished != null)
            {
                AddImageSetFinished();
            }
        }

        /// <summary>
        /// Called when the pages have changed.
        /// </summary>
        /// <param name="numberOfPages">The number of pages.</param>
        /// <param name="currentPage">The current page.</param>
        void OnPagesChanged(int numberOfPages, Page currentPage)
        {
            if (PagesChanged != null)
            {
                PagesChanged(numberOfPages, currentPage);
            }
            UpdatePositionLabel();
        }

        /// <summary>
        /// Lets the user know what kind of mode the LightBox is in.
        /// </summary>
        enum Mode
        {
            /// <summary>
            /// The control is showing images of a folder.
            /// </summary>
            ImagesInFolder,

            /// <summary>
            /// The control is showing images of a query.
            /// </summary>
            ImagesOfQuery,
        };

        /// <summary>
        /// Sets the wait cursor for the lifetime of the object.
        /// </summary>
        class AutoWaitCursor : IDisposable
        {
            /// <summary>
            /// Meant for a using block: the constructor switches to the wait cursor, and Dispose
            /// sets the default cursor, not the one that was current before.
            /// </summary>
            public static AutoWaitCursor GetWaitCursor()
            {
                return new AutoWaitCursor();
            }

            AutoWaitCursor()
            {
                Cursor.Current = Cursors.WaitCursor;
            }

            public void Dispose()
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A light box row.
        /// </summary>
        class LightBoxRow : IDisposable
        {
            /// <summary>
            /// Number of columns; Add refuses a further image once the row holds this many.
            /// </summary>
            readonly int _dimension;
            readonly LightBox _lightBox;

            /// <summary>
            /// The row's images in column order; the position in this list equals ColumnIndex.
            /// </summary>
            readonly List<ImageControl> _images = new List<ImageControl>();

            public LightBoxRow(LightBox lightBox, int dimension)
            {
                // A row needs at least one column.
                if (dimension < 1)
                {
                    throw new ArgumentOutOfRangeException("dimension");
                }
                _dimension = dimension;
                _lightBox = lightBox;
            }

            /// <summary>
            /// Indexer of the row.
            /// </summary>
            /// <param name="index">The required index.</param>
            /// <returns>The ImageControl at the required position.</returns>
            public ImageControl this[int index]
            {
                get { return GetValue(index); }
            }

            /// <summary>
            /// The row index of this row.
            /// </summary>
            public int RowIndex { get; set; }

            /// <summary>
            /// Is this row completely filled?
            /// </summary>
            public bool IsComplete
            {
                get { return _images.Count == Dimension; }
            }

            /// <summary>
            /// Is the row information column visible in its entirity?
            /// </summary>
            public bool IsCompletelyVisible
            {
                // The whole row's visibility is read from its first image; the setters below write
                // all images, so the cells stay in step.
                get { return this[0].IsCompletelyVisible; }
                set
                {
                    foreach (var o in Images)
                    {
                        o.IsCompletelyVisible = value;
                    }
                    // Setting either flag to true clears the other, which makes the two states
                    // exclusive. Setting false does not call back, so the mutual clearing stops
                    // after one step.
                    if (value)
                    {
                        IsPartlyVisible = false;
                    }
                }
            }

            /// <summary>
            /// Is the row information column visible?
            /// </summary>
            public bool IsPartlyVisible
            {
                get { return this[0].IsPartlyVisible; }
                set
                {
                    foreach (var o in Images)
                    {
                        o.IsPartlyVisible = value;
                    }
                    if (value)
                    {
                        IsCompletelyVisible = false;
                    }
                }
            }

            /// <summary>
            /// Is this row visible at all?
            /// </summary>
            public bool IsVisible
            {
                get { return IsCompletelyVisible || IsPartlyVisible; }
            }

            /// <summary>
            /// Yields from the live list, so replacing images in this row while a caller is still
            /// enumerating makes the List enumerator throw.
            /// </summary>
            public IEnumerable<ImageControl> Images
            {
                get
                {
                    foreach (var image in _images)
                    {
                        yield return image;
                    }
                }
            }

            /// <summary>
            /// The dimension (columns).
            /// </summary>
            public int Dimension
            {
                get { return _dimension; }
            }

            /// <summary>
            /// Adds an image to the end of the row.
            /// </summary>
            /// <param name="image"></param>
            public void Add(ImageControl image)
            {
                // A full row throws; LightBoxGrid.Add checks IsComplete first and starts a new row
                // instead.
                if (_images.Count == Dimension)
                {
                    throw new ArgumentOutOfRangeException();
                }
                // The column index is the position in the row; for example, the third image of a
                // row gets 2.
                image.ColumnIndex = _images.Count;
                // In query mode the stored row index becomes absolute within the whole query:
                // local row 2 with RowOffset 50 gives RowIndex 52. In folder mode it stays local.
                image.RowIndex = _lightBox.ImageMode == Mode.ImagesOfQuery ? RowIndex + _lightBox.RowOffset : RowIndex;
                _images.Add(image);
            }

            /// <summary>
            /// Replaces the given image by a placeholder in the same column and returns it; the
            /// placeholder keeps the file name, so ReactivatePlaceholder can reload it later.
            /// </summary>
            public ImageControl Remove(ImageControl image)
            {
                var placeholder = ImageControl.Placeholder;
                placeholder.ImageFileName = image.ImageFileName;

                // The list is rebuilt with the one entry swapped; an image not in the row leaves
                // the row unchanged, yet a placeholder is still returned.
                var newList = new List<ImageControl>();
                foreach (var img in _images)
                {
                    newList.Add(img == image ? placeholder : img);
                }
                _images.Clear();
                foreach (var img in newList)
                {
                    _images.Add(img);
                }

                return placeholder;
            }

            /// <summary>
            /// The grid creates a row only together with its first image, so rows reaching here are
            /// not empty; an empty list would throw.
            /// </summary>
            internal ImageControl LastImage
            {
                get { return _images[_images.Count - 1]; }
            }

            internal ImageControl FirstImage
            {
                get { return _images[0]; }
            }

            /// <summary>
            /// An index past the filled cells but inside the row width returns the last image; for
            /// example, Dimension 5 with 3 images returns image 2 for index 4. An index of 5 or
            /// more throws.
            /// </summary>
            ImageControl GetValue(int index)
            {
                if (index > Dimension - 1)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                if (index < _images.Count)
                {
                    return _images[index];
                }
                return _images[_images.Count - 1];
            }

            /// <summary>
            /// Disposing the row disposes every ImageControl it holds, including controls still
            /// shown in the flow panel.
            /// </summary>
            public void Dispose()
            {
                foreach (var img in _images)
                {
                    img.Dispose();
                }
            }
        }

        /// <summary>
        /// A data structure that keeps track of all image controls that the light box has loaded.
        /// </summary>
        class LightBoxGrid : IDisposable
        {
            /// <summary>
            /// Where a requested query index lies relative to the loaded window: Start and End
            /// cover the first and last two pages of the query, Grid the loaded range, and
            /// BeforeGrid and AfterGrid the rest on either side. Undefined marks an index that no
            /// test matched.
            /// </summary>
            enum GridPosition
            {
                Undefined,

                Start,

                BeforeGrid,

                Grid,

                AfterGrid,

                End,
            };

            readonly LightBox _lightBox;
            /// <summary>
            /// Row that received the last image; Add fills it until IsComplete and then starts a
            /// new one.
            /// </summary>
            LightBoxRow _lastAdded;
            readonly int _dimension;
            /// <summary>
            /// Set while ReactivateRows walks rows, so GetRow skips LazyLoadData and the walk does
            /// not start another load.
            /// </summary>
            bool _reactivatingRows;

            /// <summary>
            /// Grid index to control, keyed by ImageControl.GridIndex at the time of Add.
            /// </summary>
            readonly Dictionary<int, ImageControl> _mapImages = new Dictionary<int, ImageControl>();
            /// <summary>
            /// Control to owning row, used by Remove to find where to put the placeholder.
            /// </summary>
            readonly Dictionary<ImageControl, LightBoxRow> _mapImages2Rows = new Dictionary<ImageControl, LightBoxRow>();
            /// <summary>
            /// Rows in display order; a row's RowIndex equals its position here.
            /// </summary>
            readonly List<LightBoxRow> _lstRows = new List<LightBoxRow>();

            /// <summary>
            /// Built fresh by BuildupGrid whenever the layout changes, with the dimension set to
            /// the current column count.
            /// </summary>
            public LightBoxGrid(int dimension, LightBox lightBox)
            {
                if (dimension < 1)
                {
                    throw new ArgumentOutOfRangeException("dimension");
                }
                _dimension = dimension;
                _lightBox = lightBox;
            }

            /// <summary>
            /// The number of rows that are currently loaded.
            /// </summary>
            public int CountRows
            {
                get
                {
                    return _lstRows.Count;
                }
            }

            /// <summary>
            /// The number of images that are currently loaded.
            /// </summary>
            public int CountLoadedImages
            {
                get { return _mapImages.Count; }
            }

            /// <summary>
            /// The query index of the last image that was added to the grid.
            /// </summary>
            int LastQueryIndex
            {
                // Query index of the newest loaded image. This is the last cell of the newest row
                // when that is a real image, otherwise the last non-placeholder control in the
                // panel, or 0 if there is none. Needs at least one Add, since _lastAdded starts
                // null.
                get
                {
                    var img = _lastAdded.LastImage;
                    if (!img.IsPlaceholder)
                    {
                        return _lightBox._mapQueryIdForFileName[img.ImageFileName];
                    }
                    foreach (var o in _lightBox.ImagesReverse)
                    {
                        if (!o.IsPlaceholder)
                        {
                            return _lightBox._mapQueryIdForFileName[o.ImageFileName];
                        }
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Goes through GetRow, so reading a cell can lazily load pages and shift RowOffset;
            /// the row is absolute, the column a position in that row.
            /// </summary>
            public ImageControl this[int row, int column]
            {
                get
                {
                    return GetRow(row)[column];
                }
            }

            /// <summary>
            /// Same lazy path as the cell indexer, returning the whole row.
            /// </summary>
            public LightBoxRow this[int index]
            {
                get
                {
                    return GetRow(index);
                }
            }

            /// <summary>
            /// Gets the image control for the specified image index.
            /// </summary>
            /// <param name="desiredQueryIndex">The query index of the image.</param>
            /// <returns>The ImageControl or null.</returns>
            public ImageControl GetImageForQueryIndex(int desiredQueryIndex)
            {
                // In folder mode every image is loaded and the grid index equals the query index,
                // so a plain map lookup decides.
                if (_lightBox.ImageMode == Mode.ImagesInFolder)
                {
                    // if images are from a folder, the images are loaded completely.
                    if (!_mapImages.ContainsKey(desiredQueryIndex))
                        return null;

                    return _mapImages[desiredQueryIndex];
                }
                else
                { // display images from query, load only subset of all

                    // Query index of the active image, kept as a fallback if the reload below does
                    // not yet hold the requested image; -1 when nothing is active.
                    int currentQueryIndex = (_lightBox.ActiveImageControl != null) ? _lightBox._mapQueryIdForFileName[_lightBox.ActiveImageControl.ImageFileName] : -1;

                    // When the window was reloaded, RowOffset has changed and the grid index is
                    // recomputed from it. For example, query index 250 with RowOffset 20 and 10
                    // columns gives grid index 50.
                    if (LazyLoadData(desiredQueryIndex))
                    { // update of loaded data was performed, so row 0 is the desired index
                        var offset = _lightBox.RowOffset;
                        var gridIndex = desiredQueryIndex - offset * _lightBox.CountColumns;
                        var img = _lightBox._grid.PeekImageForGridIndex(gridIndex != desiredQueryIndex ? gridIndex : desiredQueryIndex);
                        // If the requested image is not there, the previously active index is
                        // looked up again. On success the caller receives that control instead of
                        // the requested one, otherwise null.
                        if (img == null)
                        {
                            // weill möglicherweise noch nicht verfügbar sein...
                            // evlt. die zuletzt aktivierte wenigstens zurückgehen
                            if (currentQueryIndex != -1)
                            {
                                if (_lightBox.ActivateImageWithQueryId(currentQueryIndex))
                                {
                                    return _lightBox.ActiveImageControl;
                                }
                            }
                        }
                        return img;
                    }
                    // else: no update of loaded data here
                    var gridIndexRelative = desiredQueryIndex - _lightBox.RowOffset * _lightBox.CountColumns;
                    if (_mapImages.ContainsKey(gridIndexRelative))
                    {
                        return _mapImages[gridIndexRelative];
                    }
                    // Indices near or past the loaded end load more pages at the end; negative
                    // ones, lying before the window, load pages at the front.
                    if (gridIndexRelative > _lstRows.Count - _lightBox.CountRowsPerPage)
                    {
                        LazyReadPagesAtEnd();
                    }
                    if (gridIndexRelative < 0)
                    {
                        LazyReadPagesAtFront();
                    }
                    // Looked up again after any loading; still null when the image did not arrive.
                    return _lightBox._grid.PeekImageForGridIndex(desiredQueryIndex - _lightBox.RowOffset * _lightBox.CountColumns);
                }
            }

            /// <summary>
            /// Plain lookup that never triggers loading.
            /// </summary>
            ImageControl PeekImageForGridIndex(int gridIndex)
            {
                if (!_mapImages.ContainsKey(gridIndex))
                {
                    return null;
                }
                return _mapImages[gridIndex];
            }

            public IEnumerable<LightBoxRow> Rows
            {
                get
                {
                    foreach (var r in _lstRows)
                    {
                        yield return r;
                    }
                }
            }

            /// <summary>
            /// Adds an image of the query.
            /// </summary>
            /// <param name="image">The image to end to the tail end of the grid.</param>
            /// <returns>True if a new row was created.</returns>
            public bool Add(ImageControl image)
            {
                // A new row is started when there is none or the newest is full, and true tells
                // AppendPlaceholderRows that a row was begun. The control's GridIndex must be set
                // before the call, and an existing key is overwritten.
                if (_lstRows.Count == 0 || _lastAdded.IsComplete)
                {
                    _lastAdded = AddRow();
                    _lastAdded.Add(image);
                    _lstRows.Add(_lastAdded);
                    _mapImages[image.GridIndex] = image;
                    _mapImages2Rows[image] = _lastAdded;
                    return true;
                }
                else
                {
                    // Otherwise the image joins the newest row.
                    _lastAdded.Add(image);
                    _mapImages[image.GridIndex] = image;
                    _mapImages2Rows[image] = _lastAdded;
                    return false;
                }
            }

            /// <summary>
            /// Removes an image of the query and replaces it by a placeholder.
            /// </summary>
            /// <param name="idImage">The grid index of the image to remove.</param>
            /// <returns>The placeholder that took the place of the image.</returns>
            public ImageControl Remove(int idImage)
            {
                // The grid index must be present, or the dictionary throws KeyNotFoundException.
                // The old control is disposed, and the placeholder returned is entered in neither
                // map, so lookups by this index give null until BuildupGrid runs again.
                var imageControl = _mapImages[idImage];
                var currentRow = _mapImages2Rows[imageControl];
                var newImage = currentRow.Remove(imageControl);

                _mapImages.Remove(idImage);
                _mapImages2Rows.Remove(imageControl);
                imageControl.Dispose();

                return newImage;
            }

            /// <summary>
            /// Adds placeholders to the flow panel and the grid until numberOfRows new rows have
            /// been begun; the last new row holds a single placeholder. With a full last row, 4
            /// columns and numberOfRows 2, five placeholders are added: four fill the first new row
            /// and the fifth begins the second.
            /// </summary>
            public void AppendPlaceholderRows(int numberOfRows)
            {
                var remaining = numberOfRows;
                while (remaining > 0)
                {
                    var dummyImageControl = ImageControl.Placeholder;
                    _lightBox._flowLayoutPanel.Controls.Add(dummyImageControl);
                    _lightBox.AddHandlerToImageControl(dummyImageControl);
                    // Add returns true only when the placeholder began a new row, which is what
                    // counts down.
                    if (_lightBox._grid.Add(dummyImageControl))
                    {
                        remaining--;
                    }
                }
            }

            /// <summary>
            /// Left-arrow wrap target: last image of the row above, or null on row 0. The index is
            /// absolute and passes through GetRow.
            /// </summary>
            public ImageControl GetTopContinuation(int rowIndex)
            {
                if (rowIndex > 0)
                {
                    var row = GetRow(rowIndex - 1);
                    return row.LastImage;
                }
                return null;
            }

            /// <summary>
            /// Right-arrow wrap target: first image of the row below, or null on the last row.
            /// </summary>
            public ImageControl GetBottomContinuation(int rowIndex)
            {
                if (rowIndex < CountRows - 1)
                {
                    var row = GetRow(rowIndex + 1);
                    return row.FirstImage;
                }
                return null;
            }

            /// <summary>
            /// Direct access by list position without lazy loading; past the end it throws, and
            /// List itself rejects a negative index.
            /// </summary>
            LightBoxRow GetRowAtIndex(int index)
            {
                if (index > _lstRows.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return _lstRows[index];
            }

            /// <summary>
            /// Loads images lazily if the light box is showing a query.
            /// </summary>
            /// <returns>True if lazy loading was performed.</returns>
            public bool LazyLoadData(int queryIndex)
            {
                // Decides from the requested query index whether the loaded window must move, and
                // moves it. True means RowOffset or the loaded controls changed and callers must
                // map indices again. Folder mode and indices outside 0 to CountImages-1 return
                // false.
                if (_lightBox.ImageMode != Mode.ImagesOfQuery) 
                    return false;

                if (queryIndex < 0 || queryIndex > _lightBox.CountImages - 1)
                {
                    // out of range!
                    return false;
                }

                var offset = _lightBox.RowOffset;
                // Page arithmetic with 1-based pages: with 40 images per page and query index 130,
                // idxPage is 10 and currentPage is (130-10)/40+1 = 4.
                var idxPage = queryIndex % _lightBox.CountImagesPerPage;
                var currentPage = ((queryIndex - idxPage) / _lightBox.CountImagesPerPage) + 1;
                
                // Same arithmetic for the active image's row: CurrentRowIndex 25 with 8 columns is
                // image 200, which is page 6 starting at index 200 (restActive 0).
                var restActive = _lightBox.CurrentRowIndex * _lightBox.CountColumns % _lightBox.CountImagesPerPage;
                var currentActivePage = (_lightBox.CurrentRowIndex * _lightBox.CountColumns - restActive) / _lightBox.CountImagesPerPage + 1;
                var currentActivePageIndex = (currentActivePage - 1) * _lightBox.CountImagesPerPage;
                
                // Images on a partly filled last page of the query; for example, 1000 images at 48
                // per page leave 40.
                var rest = _lightBox.CountImagesExpectedFromQuery % _lightBox.CountImagesPerPage;
                
                var gridDesired = GridPosition.Undefined;

                // With 40 per page and 1000 images (rest 0), indices below 80 are Start and above
                // 920 are End; the remaining tests place the index inside or beside the loaded
                // window.
                if (queryIndex < 2 * _lightBox.CountImagesPerPage)
                {
                    gridDesired = GridPosition.Start;
                } else if (queryIndex > _lightBox.CountImages - rest - 2 * _lightBox.CountImagesPerPage)
                {
                    gridDesired = GridPosition.End;
                } else if (offset > 0 && queryIndex > 2 * _lightBox.CountImagesPerPage && queryIndex < offset * _lightBox.CountColumns - 1)
                {
                    gridDesired = GridPosition.BeforeGrid;
                } else if (offset > 0 && queryIndex >= offset * _lightBox.CountColumns && queryIndex <= offset * _lightBox.CountColumns + 4 * _lightBox.CountImagesPerPage)
                {
                    gridDesired = GridPosition.Grid;
                }
                else if (offset == 0 && queryIndex >= currentActivePageIndex - restActive - _lightBox.CountImagesPerPage && queryIndex <= currentActivePageIndex - restActive + 2*_lightBox.CountImagesPerPage)
                {
                    gridDesired = GridPosition.Grid;
                }
                else if (queryIndex > currentActivePageIndex)
                {
                    gridDesired = GridPosition.AfterGrid;
                }
                else if (queryIndex < currentActivePageIndex)
                {
                    gridDesired = GridPosition.BeforeGrid;
                }
                
                // Restoring placeholders is tried first; when it succeeds, no provider call is
                // needed.
                if (ReactivateRows(gridDesired))
                {
                    return true;
                }
              
                // False means the window stays as it is; true follows a read made in this switch.
                switch (gridDesired)
                {
                    // Already inside the loaded range.
                    case GridPosition.Grid:
                        return false;
                    case GridPosition.Start:
                        // bleibt am Anfang.
                        if (currentActivePage <= 2)
                        {
                            return false;
                        }
                        // With the active image on page 3 or earlier, the first pages are loaded
                        // already and nothing is read.
                        if (currentActivePage == 3)
                        {
                            return false;
                        }
                        // Otherwise the window is discarded and rebuilt from page 1.
                        _lightBox.LazyReadFirstPages();
                        break;
                    case GridPosition.BeforeGrid:
                        // Within two pages of the active page the window grows at the front;
                        // further away it is rebuilt around the index.
                        if (currentPage >= currentActivePage-2)
                        {
                            LazyReadPagesAtFront();
                        }
                        else
                        {
                            _lightBox.LazyReadMidPages(queryIndex);
                        }
                        break;
                    case GridPosition.AfterGrid:
                        // Mirror image for targets after the window: up to two pages ahead extends
                        // at the end, and anything further is rebuilt around the index.
                        if (currentPage <= currentActivePage+2)
                        {
                            LazyReadPagesAtEnd();
                        }
                        else
                        {
                            _lightBox.LazyReadMidPages(queryIndex);
                        }
                        break;
                    case GridPosition.End:
                        // bleibt am Ende
                        if (currentActivePage >= _lightBox.CountPages - 2)
                        {
                            return false;
                        }
                        // vorletzte Seite
                        if (currentActivePage == _lightBox.CountPages - 3)
                        {
                            // Three pages before the end, the window is extended at the end, yet
                            // false is returned, so the caller keeps its index mapping.
                            LazyReadPagesAtEnd();
                            return false;
                        }
                        // Otherwise the window is rebuilt from the last pages.
                        _lightBox.LazyReadLastPages();
                        break;
                    // An Undefined position reaches this branch and throws
                    // ArgumentOutOfRangeException.
                    default: throw new ArgumentOutOfRangeException();
                }
                return true;
            }

            /// <summary>
            /// Appends up to two pages after the newest loaded image and then trims the front. It
            /// does nothing in folder mode, while RemoveImages is replacing controls, or when the
            /// last query image is already loaded.
            /// </summary>
            void LazyReadPagesAtEnd()
            {
                if (_lightBox.ImageMode == Mode.ImagesInFolder)
                {
                    return;
                }
                if (_lightBox._isRemoving)
                    return;

                if (LastQueryIndex + 1 >= _lightBox.CountImages)
                {
                    return;
                }
                LightBox.AddImageScope.AddAtEndSetting = true;
                // With 40 per page, 1000 images and newest loaded index 839, min is 840 and max
                // 919, leaving 81 images beyond, so max stays. With newest index 859, fewer than
                // two pages would remain and max becomes 1000.
                var min = (LastQueryIndex + 1);
                var max = (LastQueryIndex + 2*_lightBox.CountImagesPerPage);

                if (_lightBox.CountImages - max < 2 * _lightBox.CountImagesPerPage)
                {
                    max = _lightBox.CountImages;
                }
                
                // ProvideImages passes max-1 to the provider as the last index.
                _lightBox.ProvideImages(min, max);
                // Trimming afterwards keeps the loaded count near VirtualImageWindowSize.
                _lightBox.RemoveImagesAtFront();
            }

            /// <summary>
            /// Requests up to two pages before the first control's query index and trims the end;
            /// FirstImage must exist and carry a known file name, or the map lookup throws.
            /// </summary>
            void LazyReadPagesAtFront()
            {
                if (_lightBox._isRemoving)
                    return;

                // False makes the scope collect images in _prefixImages and put them in front when
                // it ends.
                LightBox.AddImageScope.AddAtEndSetting = false;
                var firstImage = _lightBox._mapQueryIdForFileName[_lightBox.FirstImage.ImageFileName];
                // With first loaded index 400 and 40 per page, 320 to 399 are requested. When min
                // falls below two pages, as for first index 100 giving 20, the read starts at 0.
                var min = (firstImage - 2 * _lightBox.CountImagesPerPage);
                var max = (firstImage - 1);

                if (min < 2 * _lightBox.CountImagesPerPage)
                {
                    min = 0;
                }
                _lightBox.ProvideImages(min, max);
                _lightBox.RemoveImagesAtEnd();
            }

            /// <summary>
            /// Restores placeholder rows around the visible pages from their stored file names
            /// instead of asking the provider. Returns false when there are no placeholders, when
            /// the position needs no restore, or when any placeholder cannot be restored.
            /// </summary>
            bool ReactivateRows(GridPosition desiredPosition)
            {
                if (!_lightBox.HasPlaceholders)
                    return false;

                // Prevents GetRow, used by the row lookups below, from starting LazyLoadData while
                // rows are walked.
                _reactivatingRows = true;

                int rowIndexFrom, rowIndexTo;
                var currentPage = _lightBox.CurrentPageNumberMin;
                // The status goes back to normal on every exit path below.
                _lightBox.ShowReactivatingStatus();
                switch (desiredPosition)
                {
                    case GridPosition.Start:
                    case GridPosition.BeforeGrid:
                        {
                            // Toward the front, the pages from two before the first visible page
                            // through that page are restored; for example, page 5 restores 3 to 5
                            // and page 2 restores 1 to 2.
                            var from = currentPage > 2 ? currentPage - 2 : 1;
                            var to = currentPage;
                            rowIndexFrom = _lightBox.GetFirstRowOnPage(from).RowIndex;
                            rowIndexTo = _lightBox.GetLastRowOnPage(to).RowIndex;
                            for (var i = rowIndexFrom; i <= rowIndexTo; i++)
                            {
                                foreach (var image in this[i].Images)
                                {
                                    if (image.IsPlaceholder)
                                    {
                                        // One placeholder that cannot be restored aborts the walk;
                                        // images restored before it stay restored.
                                        if (!_lightBox.ReactivatePlaceholder(image))
                                        {
                                            _reactivatingRows = false;
                                            _lightBox.ShowNormalStatus();
                                            return false;
                                        }
                                    }
                                }
                            }
                            // Loading toward the front is balanced by trimming at the end.
                            _lightBox.RemoveImagesAtEnd();
                        }
                        break;
                    case GridPosition.AfterGrid:
                    case GridPosition.End:
                        {
                            // Toward the end, the first visible page and the two after it are
                            // restored, capped at CountPages.
                            var from = currentPage;
                            var to = from + 2;
                            if (to > _lightBox.CountPages)
                            {
                                to = _lightBox.CountPages;
                            }
                            rowIndexFrom = _lightBox.GetFirstRowOnPage(from).RowIndex;
                            rowIndexTo = _lightBox.GetLastRowOnPage(to).RowIndex;
                            for (var i = rowIndexFrom; i <= rowIndexTo; i++)
                            {
                                foreach (var image in this[i].Images)
                                {
                                    if (image.IsPlaceholder)
                                    {
                                        if (!_lightBox.ReactivatePlaceholder(image))
                                        {
                                            _reactivatingRows = false;
                                            _lightBox.ShowNormalStatus();
                                            return false;
                                        }
                                    }
                                }
                            }
                            // Balanced by trimming at the front.
                            _lightBox.RemoveImagesAtFront();
                        }
                        break;
                    // Grid and Undefined need no restore.
                    default:
                        _reactivatingRows = false;
                        _lightBox.ShowNormalStatus();
                        return false;
                }
                _reactivatingRows = false;
                _lightBox.ShowNormalStatus();
                return true;
            }

            /// <summary>
            /// Adds a row to the grid structure.
            /// </summary>
            LightBoxRow AddRow()
            {
                // The row's RowIndex is its position in this grid; in query mode LightBoxRow.Add
                // adds RowOffset when stamping images. The caller appends the row to _lstRows.
                return new LightBoxRow(_lightBox, _dimension) {RowIndex = _lstRows.Count};
            }

            /// <summary>
            /// Maps an absolute row index to a loaded row. LazyLoadData first gets the chance to
            /// move the window to the row's first image (row times columns); after a reload the
            /// index is shifted by the new RowOffset.
            /// </summary>
            LightBoxRow GetRow(int rowIndex)
            {
                var queryIndex = rowIndex;
                if (!_reactivatingRows)
                {
                    var imageIndex = (_lightBox.CountColumns * rowIndex);
                    if (LazyLoadData(imageIndex))
                    {
                        if (_lightBox.ImageMode == Mode.ImagesOfQuery)
                        {
                            queryIndex = rowIndex - _lightBox.RowOffset;
                        }
                        return _lightBox._grid.GetRowAtIndex(queryIndex);
                    }
                }
                // Without a reload, query-mode rows are made local by subtracting RowOffset.
                if (_lightBox.ImageMode == Mode.ImagesOfQuery)
                {
                    if (_lightBox.RowOffset > 0)
                    {
                        queryIndex -= _lightBox.RowOffset;
                    }
                }

                // When the index exceeds the loaded row count minus one page of rows, more pages
                // are requested at the end and the last loaded row is returned. Negative indices
                // load at the front and return row 0; anything past the end is clamped to the last
                // row.
                if (queryIndex > _lstRows.Count - _lightBox.CountRowsPerPage)
                {
                    LazyReadPagesAtEnd();
                    queryIndex = _lstRows.Count - 1;

                    return _lightBox._grid.GetRowAtIndex(queryIndex);
                }
                if (queryIndex < 0)
                {
                    LazyReadPagesAtFront();
                    return _lightBox._grid.GetRowAtIndex(0);
                }
                if (queryIndex > _lstRows.Count - 1)
                {
                    queryIndex = _lstRows.Count - 1;
                }

                return _lstRows[queryIndex];
            }

            /// <summary>
            /// Disposes every row, and so every control held in them.
            /// </summary>
            public void Dispose()
            {
                foreach (var row in _lstRows)
                {
                    row.Dispose();
                }
            }
        }

        #region Static file loader members.

        /// <summary>
        /// Encapsulates reading of image files for the LightBox.
        /// </summary>
        class FolderScanner
        {
            /// <summary>
            /// A lock for cancel scanning.
            /// </summary>
            static readonly object CancelScanningLock = new object();

            /// <summary>
            /// Shared cancel flag, read and written under the static lock because the UI thread
            /// sets it while scanner threads poll it.
            /// </summary>
            bool _cancelScanning;

            readonly LightBox _lightBox;

            /// <summary>
            /// Called when a set of images is about to be added. 
            /// </summary>
            public event AddImageSetStartEvent StartLoadingFolder;

            /// <summary>
            /// Called for every image found. 
            /// </summary>
            public event AddImageSetAddImageEvent AddImageFromFolder;

            /// <summary>
            /// Called at the end of a folder load.
            /// </summary>
            public event AddImageSetFinishedEvent EndLoadingFolder;

            public FolderScanner(LightBox lightBox)
            {
                _lightBox = lightBox;
            }

            /// <summary>
            /// If this property is set, it signals to all listening objects that the 
            /// scanning process should be aborted.
            /// </summary>
            public bool CancelScanning
            {
                // Only the scanner reads the flag; outside code can only raise or clear it.
                private get
                {
                    bool result;
                    lock (CancelScanningLock)
                    {
                        result = _cancelScanning;
                    }
                    return result;
                }
                set
                {
                    lock (CancelScanningLock)
                    {
                        _cancelScanning = value;
                    }
                }
            }

            /// <summary>
            /// Starts a background thread that adds all image files of the directory given
            /// and its subdirectories.
            /// </summary>
            /// <param name="folderPath">The directory containing the images.</param>
            public void AddFolder(string folderPath)
            {
                // Clears an earlier cancel request, then starts the scan on a background thread,
                // so the scan cannot keep the process alive; the thread is stored on the LightBox
                // so StopThreads can abort it.
                CancelScanning = false;
                _lightBox._threadAddFolder = null;
                // The method group resolves to the AddFolder(object) overload below, which matches
                // ParameterizedThreadStart.
                _lightBox._threadAddFolder = new Thread(AddFolder)
                {
                    IsBackground = true
                };
                _lightBox._threadAddFolder.Start(folderPath);
            }

            /// <summary>
            /// Same pattern for an explicit list of file names; the thread entry casts it to
            /// IEnumerable&lt;string&gt;, so the argument must be a string sequence such as
            /// string[].
            /// </summary>
            public void AddImageList(IEnumerable lstImageFileNames)
            {
                CancelScanning = false;
                _lightBox._threadAddImageLIst = null;
                _lightBox._threadAddImageLIst = new Thread(AddImageLIst)
                {
                    IsBackground = true
                };
                _lightBox._threadAddImageLIst.Start(lstImageFileNames);
            }

            /// <summary>
            /// Decodes the whole file with Image.FromFile, and any exception means it is not an
            /// image. Otherwise the image is disposed at once, which releases the file lock that
            /// Image.FromFile holds.
            /// </summary>
            public static bool IsImage(string filename)
            {
                Image image;
                try
                {
                    image = Image.FromFile(filename);
                }
                catch (Exception)
                {
                    return false;
                }
                image.Dispose();
                return true;
            }

            /// <summary>
            /// Thread body: announces the start, shows the reading status, walks the tree, shows
            /// the normal status and announces the end, all on the scanner thread; the status
            /// methods marshal themselves to the UI.
            /// </summary>
            void AddFolder(object folderPath)
            {
                var path = (string)folderPath;
                if (StartLoadingFolder != null)
                {
                    StartLoadingFolder();
                }

                _lightBox.ShowReadingStatus();
                AddFolderIntern(path);
                _lightBox.ShowNormalStatus();

                if (EndLoadingFolder != null)
                {
                    EndLoadingFolder();
                }
                // Reset so a scan cancelled midway does not block the next one.
                CancelScanning = false;
            }

            /// <summary>
            /// Thread body for file lists, with the same start, status and end sequence as the
            /// folder scan.
            /// </summary>
            void AddImageLIst(object list)
            {
                var lst = (IEnumerable<string>)list;
                if (StartLoadingFolder != null)
                {
                    StartLoadingFolder();
                }

                _lightBox.ShowReadingStatus();
                AddImageListIntern(lst);
                _lightBox.ShowNormalStatus();

                if (EndLoadingFolder != null)
                {
                    EndLoadingFolder();
                }
                CancelScanning = false;
            }

            /// <summary>
            /// The cancel flag is checked before starting and before every file; files that fail
            /// IsImage are skipped silently.
            /// </summary>
            void AddImageListIntern(IEnumerable<string> lst)
            {
                if (CancelScanning)
                    return;

                foreach (var fileName in lst)
                {
                    if (CancelScanning)
                        break;

                    if (IsImage(fileName))
                    {
                        AddImageFromFolder(fileName);
                    }
                }
            }

            /// <summary>
            /// Adds all image files from the directory given and its subdirectories.
            /// </summary>
            /// <param name="folderPath">The directory containing the images.</param>
            void AddFolderIntern(string folderPath)
            {
                // Depth-first: files of this folder first, then each subfolder recursively; a
                // cancel request stops the walk at the next check, at any depth.
                if (CancelScanning)
                    return;

                {
                    // Directory.GetFiles returns paths that start with folderPath; these strings
                    // serve as image identifiers from here on.
                    var files = Directory.GetFiles(folderPath);
                    foreach (var file in files)
                    {
                        if (CancelScanning)
                            break;

                        if (IsImage(file))
                        {
                            AddImageFromFolder(file);
                        }
                    }
                }
                {
                    var directories = Directory.GetDirectories(folderPath);
                    foreach (var directory in directories)
                    {
                        if (CancelScanning)
                            break;
                        AddFolderIntern(directory);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A handler that lets the LightBox know that an image in the ViewerControl has been double clicked. 
        /// </summary>
        public delegate void SingleImageSelectedHandler(string imageFilename);

        /// <summary>
        /// A delegate being implemented by the client app that requests a list of image filenames for the query
        /// given by the number of images. You can request the images with the Lightbox.Provide...(idImageMin, idImageMax) 
        /// handlers, if you activate the overview window later. 
        /// </summary>
        /// <param name="idImageMin">
        /// The global image Id (index - query index) of the FIRST image requested. 
        /// </param>
        /// <param name="idImageMax">
        /// The global image Id (index - query index) of the LAST image requested. 
        /// </param>
        public delegate void ProvideImageHandler(int idImageMin, int idImageMax);

        /// <summary>
        /// A Handler that returns true, if the provider can handle the imagemode images of query.
        /// </summary>
        /// <param name="test"> 
        /// test is true, if the provider is just asked, whether he can offer queries. 
        /// It is false, if he is asked to do so. 
        /// </param>
        public delegate bool QueryHandoverHandler(bool test);

        /// <summary>
        /// Parameterless delegate used to marshal status and end-of-load methods through
        /// SafeInvokeMethod.
        /// </summary>
        delegate void VoidMethodDelegate();

        /// <summary>
        /// A handler that provides the selected image filenames to the parent of a lightbox in multiple choice mode.
        /// </summary>
        /// <param name="accepedImageFileNames"></param>
        public delegate void MultipleImagesAcceptedHandler(List<string> accepedImageFileNames);

        /// <summary>
        /// Converts internal type string to display string, usually by cutting off path information.
        /// </summary>
        public delegate string ConvertImageToolTip(string internRepresentation);

        /// <summary>
        /// Called when the user hovers over a control.
        /// </summary>
        /// <param name="controlName">The name of the control the user hovered over.</param>
        public delegate void ControlHoveredEvent(string controlName);

        /// <summary>
        /// Called when the LightBox requests a close.
        /// </summary>
        public delegate void RequestCloseEvent();

        /// <summary>
        /// Called when the count of images changes.
        /// 
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="rowsCompletelyVisible"></param>
        /// <param name="rowsPartlyVisible"></param>
        public delegate void CountImagesChangedEvent(int rows, int cols, int rowsCompletelyVisible, int rowsPartlyVisible);
        /// <summary>
        /// Called when the active changes.
        /// </summary>
        /// <param name="imageIndex"></param>
        public delegate void ActiveImageChangedEvent(int imageIndex);

        public delegate void CountSelectedImagesChangedEvent(int selected);

        public delegate void ImageSizeEvent(int imageSize);

        /// <summary>
        /// Called when the pages of the LightBox change.
        /// </summary>
        public delegate void PagesChangedEvent(int numberOfPages, Page currentPage);

        /// <summary>
        /// Called when a set of images is about to be added.
        /// </summary>
        public delegate void AddImageSetStartEvent();

        /// <summary>
        /// Called for each image of a set.
        /// </summary>
        public delegate void AddImageSetAddImageEvent(string imageFilename);

        /// <summary>
        /// Called when a set of images has completely been added.
        /// </summary>
        public delegate void AddImageSetFinishedEvent();

        /// <summary>
        /// Takes over the adding of an image.
        /// </summary>
        public delegate void AddImageDelegate(string immagePath);

        /// <summary>
        /// Lets AddImage marshal itself with both arguments.
        /// </summary>
        delegate void DelegateAddImage(string imageFilename, bool atEnd);

        /// <summary>
        /// Same for AddImageControl.
        /// </summary>
        delegate void DelegateAddImageControl(ImageControl image, bool atEnd);

        /// <summary>
        /// A handler that lets an observer know that an image has been accepted.
        /// </summary>
        public delegate void SingleImageAcceptedHandler(string acceptedImageFilename);

        /// <summary>
        /// A handler that lets the LightBox know that an image has been double clicked. 
        /// </summary>
        public delegate bool SingleImageHandoverHandler(string imageFilename);


        /// <summary>
        /// A structure that keeps track of the page this lightbox is currently displaying.
        /// </summary>
        public class Page
        {

            /// <summary>
            /// The only Page instance. Set overwrites it, so every Page handed out by CurrentPage
            /// or PagesChanged is this object and changes on the next read.
            /// </summary>
            static readonly Page Object = new Page();

            /// <summary>
            /// Min and Max are the pages of the first and last visible images, or -1 when no image
            /// is visible.
            /// </summary>
            int Min { get; set; }

            int Max { get; set; }

            public static Page Set(LightBox box)
            {
                Object.Min = box.GetPageIndex(box.FirstVisibleImage);
                Object.Max = box.GetPageIndex(box.LastVisibleImage);
                return Object;
            }

            public string Description
            {
                get
                {
                    // Description is empty when either end is unknown, "3" for a single page and
                    // "3-4" for a span.
                    if (Min == -1 || Max == -1)
                    {
                        return string.Empty;
                    }
                    if (Min == Max)
                    {
                        return Min.ToString(CultureInfo.InvariantCulture);
                    }
                    return Min + "-" + Max;
                }
            }

            public int Number
            {
                get
                {
                    // Number is 0 when the view spans two pages, otherwise the single page, or -1
                    // when unknown; UpdatePositionLabel treats only -1 as no page.
                    if (Min != Max)
                    {
                        return 0;
                    }
                    return Min;
                }
            }

            public int NumberMin
            {
                get { return Min; }
            }

            public int NumberMax
            {
                get { return Max; }
            }
        }

        #region Threading data.

        /// <summary>
        /// Set once by StopThreads and never cleared; afterwards BuildupGrid returns without
        /// building a grid.
        /// </summary>
        bool _stoppingAllThreads;
        /// <summary>
        /// Newest scanner threads, kept so StopThreads can abort them.
        /// </summary>
        Thread _threadAddFolder;
        Thread _threadAddImageLIst;

        #endregion

        #region Dispose Status

        /// <summary>
        /// Set when the handle is destroyed; the add paths then return without touching controls.
        /// </summary>
        bool _isClosed;

        #endregion

        #region Mouse Datastructures/events.

        /// <summary>
        /// Scope pattern for easy adding of images.
        /// </summary>
        public class AddImageScope : IDisposable
        {
            /// <summary>
            /// When set, AddImage hands each file name to this delegate and returns without
            /// creating a control; DisplayQuery uses it to collect names in folder mode.
            /// </summary>
            internal static AddImageDelegate AddImageDelegate { get; set; }

            /// <summary>
            /// Query index of the next image a provider adds. ProvideImages and
            /// CheckNeededImagesInCache seed it, AddImage advances it, and Dispose resets it to 0;
            /// it is shared by all scopes.
            /// </summary>
            internal static int QueryIndex { get; set; }

            /// <summary>
            /// Direction used by ProvideImages(LightBox); the lazy loaders set it before each
            /// request.
            /// </summary>
            public static bool AddAtEndSetting { get; set; }

            /// <summary>
            /// True appends to the flow panel; false collects in _prefixImages for a put at the
            /// front.
            /// </summary>
            readonly bool _addAtEnd;
            readonly LightBox _lightBox;
            private AddImageScope _scopeInstance;

            /// <summary>
            /// Clears images left in _prefixImages from an earlier put and, outside query mode,
            /// removes all placeholders before new images arrive.
            /// </summary>
            AddImageScope(LightBox lightBox, bool addAtEnd)
            {
                if (_scopeInstance != null)
                {
                    throw new Exception("Parallel adding of images not supported.");
                }
                _scopeInstance = this;
                _lightBox = lightBox;
                _addAtEnd = addAtEnd;
                _lightBox._prefixImages.Clear();
                if (lightBox.ImageMode != Mode.ImagesOfQuery)
                {
                    _lightBox.RemoveAllPlaceholders();
                }
            }

            /// <summary>
            /// Initiates adding of a lot of images that should be added at the end of the LightBox.
            /// </summary>
            public static AddImageScope BeginAddImages(LightBox control)
            {
                return new AddImageScope(control, true);
            }

            /// <summary>
            /// Initiates adding of a lot of images that should be added at the front of the LightBox.
            /// </summary>
            public static AddImageScope BeginPutImages(LightBox control)
            {
                return new AddImageScope(control, false);
            }

            /// <summary>
            /// Begins providing images.
            /// </summary>
            /// <param name="control"></param>
            /// <returns></returns>
            public static AddImageScope ProvideImages(LightBox control)
            {
                // A scope created here follows whichever direction the last lazy load stored in
                // AddAtEndSetting.
                return new AddImageScope(control, AddAtEndSetting);
            }

            /// <summary>
            /// Adds an image to the datastructures of the LightBox.
            /// </summary>
            /// <param name="imageFilename">The image to add.</param>
            public void AddImage(string imageFilename)
            {
                // The file is decoded first; query mode refuses a non-image with an exception,
                // while folder mode skips it.
                if (!FolderScanner.IsImage(imageFilename))
                {
                    if (_lightBox.ImageMode == Mode.ImagesOfQuery)
                    {
                        throw new Exception("invalid image!");
                    }
                    return;
                }
                // With the delegate set, the name goes there before any status or query
                // bookkeeping.
                if (AddImageDelegate != null)
                {
                    AddImageDelegate(imageFilename);
                    return;
                }
                // Reactivating status while CheckNeededImagesInCache re-adds cached images,
                // reading status otherwise.
                if (_lightBox.IsReactivating)
                    _lightBox.ShowReactivatingStatus();
                else
                    _lightBox.ShowReadingStatus();

                if (_lightBox.ImageMode == Mode.ImagesOfQuery)
                {
                    // In query mode images are accepted only inside ProvideImages, which sets
                    // _isQueryUpdate around the provider call.
                    if (!_lightBox._isQueryUpdate)
                    {
                        throw new Exception("Only Images of Query are allowed!");
                    }
                    // Both maps learn the file and its query index; providing a file again with
                    // the same index is allowed, with a different index it throws.
                    if (!_lightBox._mapQueryIdForFileName.ContainsKey(imageFilename))
                    {
                        _lightBox._mapQueryIdForFileName[imageFilename] = QueryIndex;
                        _lightBox._mapFileNameForQueryId[QueryIndex] = imageFilename;
                    }
                    else if (_lightBox._mapQueryIdForFileName[imageFilename] != QueryIndex)
                    {
                        throw new Exception("Image " + imageFilename + " was already provided with index " + _lightBox._mapQueryIdForFileName[imageFilename] + ". It is not allowed to provide the same image with different Query-ID!");
                    }
                    // Die oberste laut Anzeige angezeigte Reihe im Lightbox-Grid hat anfangs die RowIndex 0, davon gehen wir weg und beginnen die RowIndex bei der ersten Image-RowIndex im Lightbox-Grid
                    if (QueryIndex > 0)
                    {
                        // The first image of a batch fixes RowOffset, when appending into an empty
                        // panel or putting with nothing collected yet. The value is
                        // (QueryIndex-1)/CountColumns+1; for example, with 8 columns, query index
                        // 400 gives 50 and 403 gives 51.
                        if (_addAtEnd && _lightBox.CountImagesInFlowLayoutPanel == 0 || !_addAtEnd && _lightBox._prefixImages.Count == 0)
                            // The First image of FlowLayoutPanel is the first visible image!
                            _lightBox.RowOffset = (QueryIndex - 1) / _lightBox.CountColumns + 1;
                    }
                    // A batch starting at the first query image has no offset.
                    if (QueryIndex == 0)
                        _lightBox.RowOffset = 0;

                    // Advanced once per accepted image, so the provider must deliver images in
                    // ascending query order without gaps.
                    QueryIndex++;
                }

                // Appends go straight to the flow panel; puts wait in _prefixImages until the
                // scope ends.
                if (_addAtEnd)
                {
                    _lightBox.LoadImageFromImageSet(imageFilename);
                }
                else
                {
                    _lightBox.LightBoxPutImage(imageFilename);
                }
            }

            /// <summary>
            /// Adds an image to the datastructures of the LightBox.
            /// </summary>
            /// <param name="control">The image to add.</param>
            public void AddImageControl(ImageControl control)
            {
                // Takes a ready control with no image check and no query bookkeeping.
                if (_addAtEnd)
                {
                    _lightBox.LightBoxAddImageControlAtEnd(control);
                }
                else
                {
                    _lightBox.LightBoxPutImageControl(control);
                }
            }

            /// <summary>
            /// Ending the scope places the collected images and rearranges; scopes should be used
            /// in using blocks so QueryIndex is reset.
            /// </summary>
            public void Dispose()
            {
                FinishAddOperation();
                QueryIndex = 0;
            }

            void FinishAddOperation()
            {
                // Erstes Bild ermitteln, damit für put wieder die ursprüngliche Position hergestellt werden kann.
                var firstImage = _lightBox.FirstImage;
                // For a put, the previous first control, read just above, is scrolled back to the
                // top after the new images are inserted before it.
                if (!_addAtEnd)
                {
                    // Rebuilds the panel as padding placeholders, then the collected images, then
                    // the old images, and lays it out.
                    _lightBox.LightBoxPreparePutImagesFront();
                    _lightBox.FinishLoadImageSet();
                    // If fewer rows follow the old first image than fit on screen, placeholder
                    // rows are appended so it can reach the top, and the layout is redone.
                    var countNeeded = _lightBox.CountRowsVisible;
                    var countAfter = _lightBox.NumberOfRowsBelow(firstImage);
                    if (countAfter < countNeeded)
                    {
                        _lightBox._grid.AppendPlaceholderRows(countNeeded - countAfter);
                        _lightBox.FinishLoadImageSet();
                    }
                    if (!_addAtEnd && firstImage != null)
                    {
                        // Scrolling the old first image to the top leaves the newly inserted rows
                        // above the view.
                        _lightBox.ScrollControlToTop(firstImage);
                    }
                }
                else
                {
                    // Appends only need a layout pass and the finished event.
                    _lightBox.FinishLoadImageSet();
                }
                _lightBox.ShowNormalStatus();
                _scopeInstance = null;
            }
        }

        #endregion

        #region Designer controls.

        IContainer components;
        FlowLayoutPanel _flowLayoutPanel;
        Button _btnMoveFirst;
        Button _btnMovePrevious;
        Button _btnMoveNext;
        Button _btnMoveLast;
        Button _btnSettings;
        ContextMenuStrip _ctxMenuGoto;
        ToolStripMenuItem _btnGotoImageNumber;
        ToolStripMenuItem _btnGotoPageNumber;
        Button _btnGotoX;
        ContextMenuStrip _ctxManuSettings;
        ToolStripMenuItem _btnMarkAll;
        ToolStripMenuItem _btnToggleMark;
        ToolStripMenuItem _btnMarkNone;
        ToolStripSeparator toolStripMenuItem1;
        Panel _infoPanel;
        ToolStripMenuItem _btnMarkAllVisible;
        ToolStripMenuItem bildgrößeToolStripMenuItem;
        ToolStripMenuItem _btnSmallThumbs;
        ToolStripMenuItem _btnMediumThumbs;
        ToolStripMenuItem _btnLargeThumbs;
        Button _btnStatusFolder;
        Button _btnStatusFolderReactivating;
        Button _btnStatusFolderActive;
        Button _btnStatusDBActive;
        Button _btnStatusDBReactivating;
        Button _btnStatusDB;
        TableLayoutPanel _tablePosition;
        Label _lblPage;
        Label _lblCurrentPage;
        Label _lblRow;
        Label _lblCurrentRow;
        Label _lblColumn;
        Label _lblCurrentColumn;
        Label _lblImages;
        Label _lblCountImages;
        Button _btnAccept;
        Button _btnOpenInClassic;

        #endregion

        #region Management of Images.

        /// <summary>
        /// File name to query index, filled by AddImageScope.AddImage. Clear empties it but
        /// InternalClear does not, so pages dropped by lazy reloads can still be mapped and
        /// reloaded by CheckNeededImagesInCache.
        /// </summary>
        readonly Dictionary<string, int> _mapQueryIdForFileName = new Dictionary<string, int>();
        /// <summary>
        /// Reverse map, used to find the file for a query index.
        /// </summary>
        readonly Dictionary<int, string> _mapFileNameForQueryId = new Dictionary<int, string>();
        #endregion

        /// <summary>
        /// Images collected to be put at the start of the LightBox.
        /// </summary>
        readonly List<ImageControl> _prefixImages = new List<ImageControl>();

        Panel _lightBoxPanel;

        /// <summary>
        /// The point when the mouse button is pressed.
        /// Used with system control.
        /// </summary>
        Point _mouseDownPoint = Point.Empty;

        /// <summary>
        /// The end point of the last drag.
        /// Used with system control.
        /// </summary>
        Point _mousePoint = Point.Empty;

        /// <summary>
        /// Rectangle previously used with system control.
        /// </summary>
        Rectangle _previousBounds = new Rectangle(new Point(0, 0), new Size(0, 0));

        #region the actual panel that hold the images

        /// <summary>
        /// The background color of the image area.
        /// </summary>
        public Color BackgroundColor
        {
            get { return _flowLayoutPanel.BackColor; }
            // Applies to both panels and to ImageControl.BackgroundColor, a setting on the type
            // rather than on any one control.
            set
            {
                _flowLayoutPanel.BackColor = value;
                _lightBoxPanel.BackColor = value;
                ImageControl.BackgroundColor = value;
            }
        }

        Panel LightBoxPanel
        { get { return _lightBoxPanel; } }

        /// <summary>
        /// Read in the constructor and in OnLoad, so it must be set before the control loads to
        /// suppress the tool tip texts.
        /// </summary>
        public bool DisableTooltips { get; set; }

        /// <summary>
        /// True while CheckNeededImagesInCache re-adds images from disk; ShowNormalStatus clears
        /// it.
        /// </summary>
        bool IsReactivating { get; set; }

        #endregion

        /// <summary>
        /// This is the grid for the moment, it takes care of the listing of images. 
        /// </summary>
        LightBoxGrid _grid;

        /// <summary>
        /// Resize tracking: true from the first Resize of a drag until ResizeEnd or a window state
        /// change.
        /// </summary>
        bool _resizeInProgress;
        Size _resizeSizeBefore;
        int _resizeWidthBefore;
        /// <summary>
        /// Last window state seen, used to notice a maximise or restore.
        /// </summary>
        FormWindowState _windowStateBefore;

        Mode _mode;
        /// <summary>
        /// Backing field; its setter picks the mode.
        /// </summary>
        int _countImagesExpectedFromQuery;
        /// <summary>
        /// True while RemoveImages swaps images for placeholders; both lazy readers return at once
        /// in the meantime.
        /// </summary>
        bool _isRemoving;
        /// <summary>
        /// Limits GotoPage's one-page step to a single level of recursion.
        /// </summary>
        bool _recursiveGotoPage;
        /// <summary>
        /// True only during ProvideImages; AddImageScope.AddImage refuses query images otherwise.
        /// </summary>
        bool _isQueryUpdate;

        #region The image size.

        int _imageSize; //Default-value = 100 (see Load)

        /// <summary>
        /// Max size is 200, min size is 50.
        /// </summary>
        public int ImageSize
        {
            get { return _imageSize; }
            set
            {
                // 0 means the default of 100. Other values outside 50 to 200, or equal to the
                // current size, are ignored; for example, Ctrl+wheel up from 200 asks for 250 and
                // nothing happens.
                var newValue = value;
                if (newValue == 0)
                {
                    newValue = 100;
                }
                if (newValue >= 50 && newValue <= 200 && _imageSize != newValue)
                {
                    _flowLayoutPanel.SuspendLayout();
                    _imageSize = newValue;
                    // ImageControl.DefaultImageSize is a type-wide value; controls already in the
                    // panel receive the new size through the ImageSizeChanged event they
                    // subscribed to in AddHandlerToImageControl.
                    ImageControl.DefaultImageSize = newValue;
                    OnImageSizeChanged(_imageSize);
                    // Columns, rows and pages all depend on the cell size, so a size change always
                    // rearranges.
                    ArrangeImages();
                    _flowLayoutPanel.ResumeLayout();
                }
            }
        }

        #endregion

        #region Global Accessors

        /// <summary>
        /// The row index of the first loaded row within the query.
        /// </summary>
        public int RowOffset { get; set; }

        /// <summary>
        /// Holds the number of images loaded into the grid.
        /// </summary>
        public int CountLoadedImages
        {
            get
            {
                // _grid is created by the first BuildupGrid with at least one column; reading this
                // earlier throws NullReferenceException.
                return _grid.CountLoadedImages;
            }
        }

        /// <summary>
        /// Holds the number of image controls in the flow layout panel.
        /// </summary>
        public int CountImagesInFlowLayoutPanel
        {
            // Includes placeholders.
            get
            {
                return _flowLayoutPanel.Controls.Count;
            }
        }

        /// <summary>
        /// Is the LightBox showing the images of a query?
        /// </summary>
        public bool IsAttachedToQuery
        {
            get { return ImageMode == Mode.ImagesOfQuery; }
        }

        /// <summary>
        /// The mode the LightBox is in; setting it shows the matching status button.
        /// </summary>
        Mode ImageMode
        {
            get { return _mode; }
            // Setting the mode shows only that mode's idle status button.
            set
            {
                _mode = value;
                HideAllStatusButtons();
                if (_mode == Mode.ImagesOfQuery)
                {
                    _btnStatusDB.Visible = true;
                }
                if (_mode == Mode.ImagesInFolder)
                {
                    _btnStatusFolder.Visible = true;
                }
            }
        }

        /// <summary>
        /// The number of images the query delivers. Large sets switch the LightBox to query mode.
        /// </summary>
        int CountImagesExpectedFromQuery
        {
            get { return _countImagesExpectedFromQuery; }
            set
            {
                _countImagesExpectedFromQuery = value;
                // The expected count picks the mode: up to 300 images load completely in folder
                // mode, so 300 stays in folder mode while 301 switches to query mode and
                // rearranges with the new count.
                if (_countImagesExpectedFromQuery == 0 || _countImagesExpectedFromQuery <= MaximumNumberOfImages)
                {
                    ImageMode = Mode.ImagesInFolder;
                    return;
                }
                ImageMode = Mode.ImagesOfQuery;
                ArrangeImages();
            }
        }

        /// <summary>
        /// The number of images kept loaded in query mode.
        /// </summary>
        public int VirtualImageWindowSize
        {
            // At least 300 images or five pages; for example, 48 per page keeps 300 and 80 per
            // page keeps 400.
            get { return Math.Max(MaximumNumberOfImages, CountImagesPerPage * 5); }
        }

        /// <summary>
        /// Replaces loaded images at the front by placeholders.
        /// </summary>
        public void RemoveImagesAtFront()
        {
            RemoveImages(true);
        }

        /// <summary>
        /// Replaces loaded images at the end by placeholders.
        /// </summary>
        public void RemoveImagesAtEnd()
        {
            RemoveImages(false);
        }

        /// <summary>
        /// The index is both the panel position and the grid index; these agree because BuildupGrid
        /// numbers images in panel order. The placeholder returned by the grid takes the same panel
        /// position through SetChildIndex.
        /// </summary>
        void RemoveImageAtIndex(int index)
        {
            var control = _flowLayoutPanel.Controls[index];
            RemoveHandlerFromImageControl(control as ImageControl);
            _flowLayoutPanel.Controls.RemoveAt(index);
            // _grid.Remove disposes the old control after it has left the panel.
            var placeholder = _grid.Remove(index);
            AddHandlerToImageControl(placeholder);
            _flowLayoutPanel.Controls.Add(placeholder);
            _flowLayoutPanel.Controls.SetChildIndex(placeholder, index);
        }

        /// <summary>
        /// Trims the loaded images toward VirtualImageWindowSize by turning whole pages into
        /// placeholders, away from the visible pages; query mode only.
        /// </summary>
        void RemoveImages(bool atFront)
        {
            if (!IsAttachedToQuery)
            {
                throw new InvalidOperationException("RemoveImagesAtFront is available in Query Mode only!");
            }
            if (CountLoadedImages <= VirtualImageWindowSize)
            {
                return;
            }
            // Whole pages are removed. For example, with 460 loaded, a window of 300 and 60 per
            // page, 160/60 rounds up to 3 pages, which is 180 images.
            var pagesToRemove = (int)Math.Ceiling((double)(CountLoadedImages - VirtualImageWindowSize) / CountImagesPerPage);
            var imagesToRemove = pagesToRemove * CountImagesPerPage;
            _isRemoving = true;
            // Layout is suspended so the many child swaps do not reflow one by one.
            _flowLayoutPanel.SuspendLayout();
            if (atFront)
            {
                // At the front, the page before the first visible page and everything after it are
                // kept; with page 6 and 60 per page, only positions below 240 are replaced.
                var limit = (CurrentPage.NumberMin - 2) * CountImagesPerPage;
                if (limit < 0)
                {
                    limit = 0;
                }
                for (var i = 0; i < imagesToRemove && i < limit; i++)
                {
                    RemoveImageAtIndex(i);
                }
            }
            else
            {
                // At the end, positions from the last control downward are replaced while they lie
                // above (last visible page + 1) times the page size, capped at CountImages. Each
                // replacement inserts a placeholder, so the control count stays constant during
                // the loop.
                var limit = (CurrentPage.NumberMax + 1) * CountImagesPerPage;
                if (limit > CountImages)
                {
                    limit = CountImages;
                }
                for (var i = _flowLayoutPanel.Controls.Count - 1; i > _flowLayoutPanel.Controls.Count - imagesToRemove && i > limit; i--)
                {
                    RemoveImageAtIndex(i);
                }
            }
            _flowLayoutPanel.ResumeLayout();
            _isRemoving = false;
        }

        /// <summary>
        /// The file names of all selected images.
        /// </summary>
        public IEnumerable<string> SelectedImageFileNames
        {
            // Yields lazily from the live panel; selected placeholders are included too.
            get
            {
                foreach (var image in SelectedImages)
                {
                    yield return image.ImageFileName;
                }
            }
        }

        /// <summary>
        /// Holds the number of rows.
        /// </summary>
        public int CountRows { get; set; }

        /// <summary>
        /// Holds the number of columns.
        /// </summary>
        public int CountColumns { get; set; }

        /// <summary>
        /// Holds the number of pages.
        /// </summary>
        public int CountPages { get; private set; }

        /// <summary>
        /// Holds the number of image controls.
        /// </summary>
        public int CountImages { get; set; }

        /// <summary>
        /// The number of rows completely visible.
        /// </summary>
        public int CountRowsCompletelyVisible { get; set; }

        /// <summary>
        /// The number of rows partly visible.
        /// </summary>
        public int CountRowsPartlyVisible { get; set; }

        /// <summary>
        /// The number of rows visible.
        /// </summary>
        public int CountRowsVisible
        {
            get { return CountRowsCompletelyVisible + CountRowsPartlyVisible; }
        }

        /// <summary>
        /// The number of images visible on a page.
        /// </summary>
        public int CountImagesPerPage { get; private set; }

        /// <summary>
        /// The number of rows per page.
        /// </summary>
        public int CountRowsPerPage
        {
            // Integer division; for example, 40 images per page with 8 columns gives 5. Needs at
            // least one column.
            get { return CountImagesPerPage / CountColumns; }
        }

        /// <summary>
        /// The max row index loaded.
        /// </summary>
        public int MaxLoadedRowIndex
        {
            // LightBoxRow.RowIndex is local to the grid, so this is the last row's position, not a
            // query row.
            get { return _grid[_grid.CountRows - 1].RowIndex; }
        }

        /// <summary>
        /// Gets the number of the minimum page that is visible.
        /// If no page is visible, -1 is returned.
        /// </summary>
        public int CurrentPageNumberMin
        {
            // -1 while no real image is completely visible, because FirstVisibleImage is then
            // null.
            get { return GetPageIndex(FirstVisibleImage); }
        }

        /// <summary>
        /// Gets the number of the maximum page that is visible.
        /// If no page is visible, -1 is returned.
        /// </summary>
        public int CurrentPageNumberMax
        {
            get { return GetPageIndex(LastVisibleImage); }
        }

        /// <summary>
        /// Gets the current page structure.
        /// </summary>
        public Page CurrentPage
        {
            // Returns the shared Page instance after refreshing it.
            get { return Page.Set(this); }
        }

        /// <summary>
        /// Gets the page index associated with this image.
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        int GetPageIndex(ImageControl image)
        {
            // Maps an image to its 1-based page: by GridIndex while RowOffset is 0, otherwise by
            // the query index of its file name. With 40 per page, index 85 gives (85-5)/40+1 = 3
            // and indices below 40 give 1; null, an unnamed image or an unknown file give -1.
            if (image != null)
            {
                var imageIndex = -1;

                if (RowOffset == 0)
                {
                    imageIndex = image.GridIndex;
                    
                } else if (!String.IsNullOrEmpty(image.ImageFileName))
                {
                    if (_mapQueryIdForFileName.ContainsKey(image.ImageFileName))
                    {
                        imageIndex = _mapQueryIdForFileName[image.ImageFileName];
                    }
                }

                if (imageIndex > -1)
                {
                    if (imageIndex < CountImagesPerPage)
                    {
                        return 1;
                    }
                    var rest = imageIndex % CountImagesPerPage;
                    return ((imageIndex - rest)/CountImagesPerPage) + 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Gets the row image index of the first row of a specific page.
        /// </summary>
        /// <param name="pageIndex">The page index.</param>
        /// <returns></returns>
        LightBoxRow GetFirstRowOnPage(int pageIndex)
        {
            // For example, page 3 with 4 rows per page asks the grid for row 8; the grid indexer
            // may lazily load.
            return _grid[(pageIndex - 1) * CountRowsPerPage];
        }

        /// <summary>
        /// Gets the row image index of the last row of a specific page.
        /// </summary>
        /// <param name="pageIndex">The page index.</param>
        /// <returns></returns>
        LightBoxRow GetLastRowOnPage(int pageIndex)
        {
            // Starts at the first row's RowIndex and adds the rows per page minus one, capped at
            // the last loaded row; first row 8 with 4 rows per page ends at row 11.
            var desiredRowIndex = GetFirstRowOnPage(pageIndex).RowIndex;
            desiredRowIndex += CountRowsPerPage - 1;
            if (desiredRowIndex >= _grid.CountRows)
            {
                desiredRowIndex = _grid.CountRows-1;
            }
            return _grid[desiredRowIndex];
        }

        /// <summary>
        /// Returns the number of seleected images.
        /// </summary>
        public int CountSelectedImages { get; set; }

        /// <summary>
        /// Returns the number of visible images.
        /// </summary>
        public int CountVisibleImages
        {
            // Counts real images in completely visible rows only; with CountImages 0 the grid is
            // not touched.
            get
            {
                if (CountImages > 0)
                {
                    var count = 0;
                    foreach (var img in CompletelyVisibleImages)
                    {
                        count++;
                    }
                    return count;
                }
                return 0;

            }
        }

        #endregion

        #region Global Image Enumerables

        /// <summary>
        /// Counts placeholders before the first real image; the panel must hold only ImageControls,
        /// or the cast throws.
        /// </summary>
        int CountLeadingPlaceholders
        {
            get
            {
                int count = 0;
                foreach (var img in _flowLayoutPanel.Controls)
                {
                    if (!((ImageControl)img).IsPlaceholder)
                    {
                        break;
                    }
                    count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Counts placeholders after the last real image, walking backwards.
        /// </summary>
        int CountTrailingPlaceholders
        {
            get
            {
                int count = 0;
                foreach (var img in ImagesReverse)
                {
                    if (!img.IsPlaceholder)
                    {
                        break;
                    }
                    count++;
                }
                return count;
            }
        }

        int CountPlaceholders
        {
            get
            {
                int count = 0;
                foreach (var img in Images)
                {
                    if (img.IsPlaceholder)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Stops at the first placeholder, unlike CountPlaceholders, which walks everything.
        /// </summary>
        bool HasPlaceholders
        {
            get
            {
                foreach (var img in Images)
                {
                    if (img.IsPlaceholder)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Enumerates the images in order of display.
        /// </summary>
        IEnumerable<ImageControl> Images
        {
            // Casts every panel child; callers that remove children collect them in a list first
            // and remove them afterwards.
            get
            {
                foreach (ImageControl image in _flowLayoutPanel.Controls)
                {
                    yield return image;
                }
            }
        }

        /// <summary>
        /// Enumerates the images in reverse order of display.
        /// </summary>
        IEnumerable<ImageControl> ImagesReverse
        {
            // Index-based, newest first; a child that is not an ImageControl would come back as
            // null.
            get
            {
                for (var i = _flowLayoutPanel.Controls.Count - 1; i >= 0; i--)
                {
                    yield return _flowLayoutPanel.Controls[i] as ImageControl;
                }
            }
        }

        /// <summary>
        /// Gets an enumerable of all selected images.
        /// </summary>
        IEnumerable<ImageControl> SelectedImages
        {
            // Selection is stored in the controls, so only loaded images, placeholders included,
            // can be returned.
            get
            {
                foreach (ImageControl image in _flowLayoutPanel.Controls)
                {
                    if (image.IsSelected)
                    {
                        yield return image;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first available image.
        /// </summary>
        ImageControl FirstImage
        {
            get
            {
                return _flowLayoutPanel.Controls.Count == 0 ? null : _flowLayoutPanel.Controls[0] as ImageControl;
            }
        }

        /// <summary>
        /// Returns the first image completely visible.
        /// </summary>
        ImageControl FirstCompletelyVisibleImage
        {
            // Enumerates the completely visible images once to count them and again to take the
            // first.
            get
            {
                if (CountVisibleImages > 0)
                {
                    var e = CompletelyVisibleImages.GetEnumerator();
                    if (!e.MoveNext())
                    {
                        return null;
                    }
                    return e.Current;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the first image visible.
        /// </summary>
        ImageControl FirstVisibleImage
        {
            // The guard counts real images in completely visible rows, so without one this returns
            // null even when a row is partly visible. Otherwise it returns the first cell of the
            // first visible row, which may be a placeholder.
            get
            {
                if (CountVisibleImages > 0)
                {
                    var e = VisibleImages.GetEnumerator();
                    if (!e.MoveNext())
                    {
                        return null;
                    }
                    return e.Current;
                }
                return null;
            }
        }

        /// <summary>
        /// Enumerates the images of this control that are visible.
        /// </summary>
        IEnumerable<ImageControl> VisibleImagesReverse
        {
            get
            {
                for (var i = _flowLayoutPanel.Controls.Count - 1; i >= 0; i--)
                {
                    var control = _flowLayoutPanel.Controls[i] as ImageControl;
                    // Unlike VisibleImages, this tests each control's own IsVisible and skips
                    // placeholders, so LastVisibleImage is a real image.
                    if (control != null && control.IsVisible && !control.IsPlaceholder)
                    {
                        yield return control;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the last visible image.
        /// </summary>
        ImageControl LastVisibleImage
        {
            get
            {
                if (CountVisibleImages > 0)
                {
                    var e = VisibleImagesReverse.GetEnumerator();
                    if (!e.MoveNext())
                    {
                        return null;
                    }
                    return e.Current;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the last image.
        /// </summary>
        ImageControl LastImage
        {
            get
            {
                return _flowLayoutPanel.Controls.Count == 0 ? null : _flowLayoutPanel.Controls[_flowLayoutPanel.Controls.Count - 1] as ImageControl;
            }
        }

        /// <summary>
        /// Enumerates the images of this control that are completely visible.
        /// </summary>
        IEnumerable<ImageControl> CompletelyVisibleImages
        {
            // Uses the row flags set by BuildupGrid and skips placeholders.
            get
            {
                foreach (var row in _grid.Rows)
                {
                    if (row.IsCompletelyVisible)
                    {
                        foreach (var img in row.Images)
                        {
                            if (!img.IsPlaceholder)
                                yield return img;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enumerates the images of this control that are visible.
        /// </summary>
        IEnumerable<ImageControl> VisibleImages
        {
            // Rows flagged completely or partly visible, placeholders included.
            get
            {
                foreach (var row in _grid.Rows)
                {
                    if (row.IsVisible)
                    {
                        foreach (var img in row.Images)
                        {
                            yield return img;
                        }
                    }
                }
            }
        }

        #endregion

        #region Overload methods that deal with keyboard, mouse and the light box panel.

        /// <summary>
        /// The ActiveImage helpers all read ActiveImageControl without a null check, so they need
        /// an active image.
        /// </summary>
        bool ActiveImageHasLeftImage
        {
            get
            {
                return ActiveImageControl.ColumnIndex > 0;
            }
        }

        ImageControl ActiveImageLeftImage
        {
            get
            {
                // Goes through the grid indexer with the absolute row, which may lazily load
                // pages.
                return _grid[ActiveImageControl.RowIndex, ActiveImageControl.ColumnIndex - 1];
            }
        }

        bool ActiveImageHasRightImage
        {
            get
            {
                // In a short last row, the missing cells resolve to its last image through
                // LightBoxRow.GetValue.
                return ActiveImageControl.ColumnIndex < _grid[ActiveImageControl.RowIndex].Dimension - 1;
            }
        }

        ImageControl ActiveImageRightImage
        {
            get
            {
                return _grid[ActiveImageControl.RowIndex, ActiveImageControl.ColumnIndex + 1];
            }
        }

        bool ActiveImageHasTopImage
        {
            get
            {
                // RowIndex is absolute in query mode, so row 0 means the first row of the whole
                // query.
                return ActiveImageControl.RowIndex > 0;
            }
        }

        ImageControl ActiveImageTopImage
        {
            get
            {
                return _grid[ActiveImageControl.RowIndex - 1, ActiveImageControl.ColumnIndex];
            }
        }

        ImageControl ActiveImageTopContinuationImage
        {
            get
            {
                return _grid.GetTopContinuation(ActiveImageControl.RowIndex);
            }
        }

        ImageControl ActiveImageBottomContinuationImage
        {
            get
            {
                return _grid.GetBottomContinuation(ActiveImageControl.RowIndex);
            }
        }

        bool ActiveImageHasInvisibleTopImage
        {
            get
            {
                // True when the row above is only partly shown or hidden, so Up scrolls before
                // moving.
                return ActiveImageHasTopImage && (_grid[ActiveImageControl.RowIndex - 1].IsPartlyVisible || !_grid[ActiveImageControl.RowIndex - 1].IsVisible);
            }
        }

        bool ActiveImageHasBottomImage
        {
            get
            {
                // In query mode CountRows covers the whole query, not only the loaded rows.
                return ActiveImageControl.RowIndex < CountRows - 1;
            }
        }

        ImageControl ActiveImageBottomImage
        {
            get
            {
                return _grid[ActiveImageControl.RowIndex + 1, ActiveImageControl.ColumnIndex];
            }
        }

        bool ActiveImageHasInvisibleBottomImage
        {
            get
            {
                return ActiveImageHasBottomImage && (_grid[ActiveImageControl.RowIndex + 1].IsPartlyVisible || !_grid[ActiveImageControl.RowIndex + 1].IsVisible);
            }
        }

        /// <summary>
        /// Gets the current row index.
        /// </summary>
        public int CurrentRowIndex
        {
            // -1 without an active image.
            get
            {
                if (ActiveImageControl != null)
                {
                    return ActiveImageControl.RowIndex;
                }
                return -1;
            }
        }

        /// <summary>
        /// Gets the current column index.
        /// </summary>
        public int CurrentColumnIndex
        {
            get
            {
                if (ActiveImageControl != null)
                {
                    return ActiveImageControl.ColumnIndex;
                }
                return -1;
            }
        }

        ImageControl _activeImageControl;
        /// <summary>
        /// Gets or sets the active image control.
        /// </summary>
        public ImageControl ActiveImageControl
        {
            get { return _activeImageControl; }
            // Activation pipeline: deactivate the old control, look up its neighbours (which may
            // start lazy loading), then mark the new control and raise ActiveImageChanged with its
            // GridIndex, or -1 when cleared.
            set
            {
                // Activating the same control again raises nothing.
                if (_activeImageControl == value)
                {
                    return;
                }
                if (_activeImageControl != null)
                {
                    _activeImageControl.IsActive = false;
                }
                _activeImageControl = value;
                // Runs before the new control is marked; in query mode the neighbour lookups can
                // move the loaded window.
                LoadNeigbours();
                if (_activeImageControl != null)
                {
                    _activeImageControl.IsActive = true;
                    if (AcceptSingleImages)
                    {
                        // In single-accept mode selection follows activation: everything is
                        // deselected (reporting 0), then the new control is selected and 1 is
                        // reported.
                        DeSelectAll();
                        _activeImageControl.IsSelected = true;
                        CountSelectedImages = 1;
                        OnCountSelectedImagesChanged(CountSelectedImages);
                    }
                    OnActiveImageChanged(_activeImageControl.GridIndex);
                }
                else
                {
                    OnActiveImageChanged(-1);
                }
            }
        }

        /// <summary>
        /// Allows to pass the tooltip to a mivenia framework object, usually a dictionary converter.
        /// </summary>
        public ConvertImageToolTip ImageTooltipConverter { get; set; }

        /// <summary>
        /// Allows to pass the SingleImageSelectedHandler to a mivenia framework object, usually a Query object. 
        /// </summary>
        public SingleImageSelectedHandler OneImageSelectedHandler { get; set; }

        /// <summary>
        /// Allows to pass the ProvideImageHandler to a mivenia framework object, usually an object used for the Overview window. 
        /// </summary>
        public ProvideImageHandler ImageProvider { get; set; }

        /// <summary>
        /// Allows to pass the QueryHandedOverHandler to the next mivenia window
        /// when clicking a single image a multiple image
        /// control as button in the status area.
        /// </summary>
        public QueryHandoverHandler QueryHandedOverHandler { get; set; }

        /// <summary>
        /// Allows to pass the SingleImageHandedOverHandler to the next mivenia window
        /// when double clicking when db is inactive.
        /// </summary>
        public SingleImageHandoverHandler SingleImageHandedOverHandler { get; set; }

        /// <summary>
        /// Allows to pass the SingleImageAcceptedHandler to a mivenia framework object. 
        /// </summary>
        public SingleImageAcceptedHandler OneImageAcceptedHandler { get; set; }

        /// <summary>
        /// Allows to pass the MultipleImagesAcceptedHandler to a mivenia framework object. 
        /// </summary>
        public MultipleImagesAcceptedHandler ManyImageAcceptedHandler { get; set; }

        /// <summary>
        /// Switches single image acceptance on or off.
        /// </summary>
        public bool AcceptSingleImages
        {
            get { return _acceptSingleImages; }
            set
            {
                _acceptSingleImages = value;
                // Single acceptance disables the bulk marking menu items and sets
                // ImageControl.HideCheckBoxes, a setting on the type.
                _btnToggleMark.Enabled = _btnMarkAllVisible.Enabled = _btnMarkAll.Enabled = !_acceptSingleImages;
                ImageControl.HideCheckBoxes = _acceptSingleImages;
            }
        }
        bool _acceptSingleImages = false;
        /// <summary>
        /// Switches multiple image acceptance on or off.
        /// </summary>
        public bool AcceptMultipleImages
        {
            get { return _acceptMultipleImages; }
            set
            {
                _acceptMultipleImages = value;
                // Multiple acceptance enables the same items; when both properties are set, the
                // one assigned last decides.
                _btnToggleMark.Enabled = _btnMarkAllVisible.Enabled = _btnMarkAll.Enabled = _acceptMultipleImages;
            }
        }
        bool _acceptMultipleImages = false;

        /// <summary>
        /// Sets the CloseOnAccept for dialogs that contain a lightbox, so that the dialog can be closed after accept button action. 
        /// </summary>
        public bool CloseOnAccept { get; set; }


        /// <summary>
        /// Overrides base control mouse event.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _mouseDown = true;
                // Both points store the press in screen coordinates, the space the frame is drawn
                // in.
                _mousePoint = _mouseDownPoint = PointToScreen(e.Location);
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Overrides base control event.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A drag counts only after OnMouseMove has seen movement with the button pressed.
                if (_mouseDownAndMoved)
                {
                    // Selection needs a drag longer than one thumbnail in some direction; with
                    // ImageSize 100, an 80 by 60 drag only erases the frame.
                    if (Math.Abs(_mouseDownPoint.X - _mousePoint.X) > ImageSize || Math.Abs(_mouseDownPoint.Y - _mousePoint.Y) > ImageSize)
                    {
                        UpdateRubberbandSelected();
                    }
                    RemoveFrame();
                    _mouseDownAndMoved = _mouseDown = false;
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Selects all images within the rubberband frame.
        /// </summary>
        void UpdateRubberbandSelected()
        {
            // Rubber-band selection is off in single-accept mode.
            if (AcceptSingleImages)
            {
                return;
            }
            // The frame is converted from screen to LightBox client coordinates.
            var bounds = RectangleToClient(_previousBounds);
            // AutoScrollPosition.Y is zero or negative, so subtracting it moves the frame down by
            // the scrolled distance. For example, after scrolling 300 pixels, Y 50 becomes 350 in
            // the space of the image Bounds.
            bounds.Y = bounds.Y - LightBoxPanel.AutoScrollPosition.Y;
            foreach (var img in Images)
            {
                if (bounds.IntersectsWith(img.Bounds))
                {
                    // Only newly selected images raise the count, so images already selected are
                    // not counted twice.
                    if (!img.IsSelected)
                    {
                        img.IsSelected = true;
                        CountSelectedImages++;
                    }
                }
            }

            OnCountSelectedImagesChanged(CountSelectedImages);
        }

        #region hanlde mouse up/down

        bool _mouseDown;

        bool _mouseDownAndMoved;

        /// <summary>
        /// Overrides base control mouse event.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Control.MouseButtons gives the current button state, independent of the event
            // arguments.
            if ((MouseButtons & MouseButtons.Left) != 0)
            {
                var location = PointToScreen(e.Location);
                // Moves of at most 2 pixels on both axes are ignored; the frame is drawn only when
                // the press was seen by OnMouseDown.
                if (Math.Abs(location.X - _mousePoint.X) > 2 || Math.Abs(location.Y - _mousePoint.Y) > 2)
                {
                    _mousePoint = location;
                    if (_mouseDown)
                    {
                        _mouseDownAndMoved = true;
                        DrawFrame(_mousePoint);
                    }
                }
            }
            base.OnMouseMove(e);
        }

        #endregion

        #region Colo panel management methods.

        void RemoveFrame()
        {
            // DrawReversibleFrame draws by inverting screen pixels, so drawing the stored
            // rectangle again erases it; the field is then emptied, so the next erase draws
            // nothing.
            ControlPaint.DrawReversibleFrame(_previousBounds, BackColor, FrameStyle.Dashed);
            _previousBounds = new Rectangle(new Point(0, 0), new Size(0, 0));
        }

        void DrawFrame(Point end)
        {
            RemoveFrame();
            // Corners are normalised: press (300,200) and current point (250,260) give origin
            // (250,200) and size 50 by 60.
            var frame = new Size(Math.Abs(end.X - _mouseDownPoint.X), Math.Abs(end.Y - _mouseDownPoint.Y));
            _previousBounds = new Rectangle(new Point(Math.Min(end.X, _mouseDownPoint.X), Math.Min(end.Y, _mouseDownPoint.Y)), frame);
            ControlPaint.DrawReversibleFrame(_previousBounds, BackColor, FrameStyle.Dashed);
        }

        #endregion
        #endregion

        /// <summary>
        /// Adds an image to the datastructures of the LightBox, but collects them to call AddImages() 
        /// after they've been completly collected)
        /// </summary>
        /// <param name="path">The image to add.</param>
        void AddImageFiles(string path)
        {
            // Collector used as AddImageScope.AddImageDelegate in DisplayQuery.
            _imageFilesToAdd.Add(path);
        }
        readonly List<string> _imageFilesToAdd = new List<string>();

        #region Displyaing a Query

        /// <summary>
        /// Prepares the LightBox ImageViewer for the given query! 
        /// </summary>
        /// <param name="countImages">The count of images associated with a query.</param>
        /// <param name="imageProvider">A delegate that pepares the delivery of images to the LightBox control, if overview mode is activated.</param>
        public void DisplayQuery(int countImages, ProvideImageHandler imageProvider)
        {
            // Clear also drops the query maps, so a new query starts without cached file names.
            Clear();
            ImageProvider = imageProvider;
            // This setter picks the mode and, in query mode, runs ArrangeImages with the new
            // count, so CountImagesPerPage is valid below.
            CountImagesExpectedFromQuery = countImages;
            // Initial loading always appends.
            AddImageScope.AddAtEndSetting = true;
            if (ImageMode == Mode.ImagesInFolder)
            {
                // In folder mode the provider is asked for the whole range, but the delegate only
                // collects the names; AddImages then loads them on the scanner thread.
                _imageFilesToAdd.Clear();
                AddImageScope.AddImageDelegate = AddImageFiles;
                ProvideImages(0, countImages);
                // Cleared again so later scopes create controls.
                AddImageScope.AddImageDelegate = null;
                AddImages(_imageFilesToAdd.ToArray());
            }
            else
            {
                // Query mode loads at most the first three pages; the rest follows lazily.
                ProvideImages(0, Math.Min(countImages, CountImagesPerPage * 3));
            }
        }

        #endregion

        ImageDialog _imageDialog;

        /// <summary>
        /// Shows the image in the large image dialog.
        /// </summary>
        /// <param name="fileName"></param>
        public void ShowImage(string fileName)
        {
            // Without an open dialog, one is shown modally and disposed when it closes; with one
            // open, Current is set and the dialog reloads.
            if (_imageDialog == null || _imageDialog.IsDisposed)
            {
                using (_imageDialog = new ImageDialog(this, fileName))
                {
                    _imageDialog.ShowDialog();
                }
                // Cleared so the next call opens a new dialog.
                _imageDialog = null;
            }
            else
            {
                Current = fileName;
                _imageDialog.Reload();
            }
        }

        /// <summary>
        /// Gets the index of an image in the query.
        /// </summary>
        public int GetQueryIndexForImage(string imagePath)
        {
            // -1 in folder mode or for a file never provided.
            if (ImageMode == Mode.ImagesInFolder)
            {
                return -1;
            }
            return _mapQueryIdForFileName.ContainsKey(imagePath)? _mapQueryIdForFileName[imagePath]:-1;
        }

        public int GetRowIndexForImageIndex(int idxImage)
        {
            ImageControl img = null;
            // Only positions 1 to Count-1 are looked up; any other value, 0 included, gives -1.
            if (idxImage > 0 && idxImage < _flowLayoutPanel.Controls.Count)
                img = (ImageControl)_flowLayoutPanel.Controls[idxImage];

            // RowIndex, which is absolute in query mode.
            return ((img == null) ? -1 : img.RowIndex);
        }

        /// <summary>
        /// Clears the LightBox and prepares it for display of a query!  
        /// </summary>
        public void Clear()
        {
            // Full reset: besides InternalClear, it forgets the query maps, returns to folder
            // mode, announces zero counts and lays out the empty panel.
            InternalClear();
            _mapQueryIdForFileName.Clear();
            _mapFileNameForQueryId.Clear();
            ImageMode = Mode.ImagesInFolder;
            HideAllStatusButtons();
            OnCountImagesChanged(0, 0, 0, 0);
            OnCountSelectedImagesChanged(0);
            UpdatePositionLabel();
            ArrangeImages();
        }

        /// <summary>
        /// Empties the panel and counters but keeps the query maps and mode; the lazy reloads call
        /// this before loading a new range.
        /// </summary>
        void InternalClear()
        {
            // The active control is cleared before disposal, which raises ActiveImageChanged with
            // -1.
            ActiveImageControl = null;
            // Handlers are detached while collecting, the panel is emptied, and only then are the
            // controls disposed.
            var removedImages = new List<ImageControl>();
            foreach (ImageControl image in _flowLayoutPanel.Controls)
            {
                RemoveHandlerFromImageControl(image);
                removedImages.Add(image);
            }
            _flowLayoutPanel.Controls.Clear();
            foreach (var image in removedImages)
            {
                image.Dispose();
            }
            // Counters and RowOffset return to 0; _grid keeps its last contents until the next
            // BuildupGrid.
            CountPages = CountImages = CountSelectedImages = CountRows = CountRowsCompletelyVisible = CountRowsPartlyVisible = 0;
            RowOffset = 0;
        }

        /// <summary>
        /// Selects all images.
        /// </summary>
        public void SelectAll()
        {
            foreach (var image in Images)
            {
                image.IsSelected = true;
            }
            // The count reported is CountImages, which in query mode is the expected total of the
            // query.
            OnCountSelectedImagesChanged(CountImages);
        }

        /// <summary>
        /// Selects all visible images.
        /// </summary>
        public void SelectAllVisible()
        {
            var count = 0;
            foreach (var image in VisibleImages)
            {
                count++;
                image.IsSelected = true;
            }
            // The reported count is the number of visible images, placeholders included, and it
            // replaces CountSelectedImages.
            OnCountSelectedImagesChanged(count);
        }

        /// <summary>
        /// Deselects all images.
        /// </summary>
        public void DeSelectAll()
        {
            foreach (var image in Images)
            {
                image.IsSelected = false;
            }
            OnCountSelectedImagesChanged(0);
        }

        /// <summary>
        /// Deselects all visible images.
        /// </summary>
        public void DeSelectAllVisible()
        {
            var count = 0;
            foreach (var image in VisibleImages)
            {
                count++;
                image.IsSelected = false;
            }
            // Subtracts the number of visible images, whether they were selected or not.
            OnCountSelectedImagesChanged(CountSelectedImages - count);
        }

        /// <summary>
        /// Toggles selection of a all images.
        /// </summary>
        public void ToggleSelection()
        {
            // The running count changes with every flip; for example, 10 images with 3 selected
            // end with 7.
            var count = CountSelectedImages;
            foreach (var image in Images)
            {
                var visible = image.IsSelected;
                if (visible)
                {
                    image.IsSelected = false;
                    count--;
                }
                else
                {
                    image.IsSelected = true;
                    count++;
                }
            }
            OnCountSelectedImagesChanged(count);
        }

        #region Loading/Adding Images


        /// <summary>
        /// Loads all images of the folder specified.
        /// </summary>
        public void LoadAllImagesOfFolder(string path)
        {
            // Folder mode only. It detaches handlers and empties the panel without disposing the
            // controls, then scans on a background thread and adds images as they are found.
            if (_mode == Mode.ImagesOfQuery)
            {
                throw new Exception("Only Images of Query are allowed!");
            }
            foreach (var image in _flowLayoutPanel.Controls)
            {
                RemoveHandlerFromImageControl((ImageControl)image);
            }
            _flowLayoutPanel.Controls.Clear();
            _folderscanner.AddFolder(path);
        }

        /// <summary>
        /// Adds all images of the folder specified.
        /// </summary>
        public void AddAllImagesOfFolder(string path)
        {
            if (_mode == Mode.ImagesOfQuery)
            {
                throw new Exception("Only Images of Query are allowed!");
            }
            // Keeps the current images, drops placeholders and appends the folder's images.
            RemoveAllPlaceholders();
            _folderscanner.AddFolder(path);
        }

        /// <summary>
        /// Adds all images by name of the list specified.
        /// </summary>
        public void AddImages(string[] lstImageNames)
        {
            if (_mode == Mode.ImagesOfQuery)
            {
                throw new Exception("Only Images of Query are allowed!");
            }
            // Subscribed just before starting, so the one-shot handler fires at the end of this
            // list load.
            _folderscanner.EndLoadingFolder += FolderscannerEndLoadingFolder;
            _folderscanner.AddImageList(lstImageNames);
        }

        /// <summary>
        /// Lets the calling thread invoke on code on the UI Thread.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="method"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        static bool SafeInvokeMethod(Control control, Delegate method, params object[] parameters)
        {
            // Returns true only when the call was marshalled with Control.Invoke, which waits for
            // the UI thread. On the UI thread it returns false and the caller runs its body
            // itself; an exception from Invoke is swallowed and also gives false.
            if (control != null && control.InvokeRequired)
            {
                try
                {
                    control.Invoke(method, parameters);
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }

        void FolderscannerEndLoadingFolder()
        {
            // Unsubscribes first, so the handler runs once per AddImages call.
            _folderscanner.EndLoadingFolder -= FolderscannerEndLoadingFolder;
            // Runs again on the UI thread, where the unsubscribe has no further effect and
            // SafeInvokeMethod returns false, ending the call.
            SafeInvokeMethod(this, new VoidMethodDelegate(FolderscannerEndLoadingFolder));
        }


        /// <summary>
        /// Cancels the scanning of a folder.
        /// </summary>
        public void CancelScanFolder()
        {
            // Scanner loops check the flag before each file and folder.
            _folderscanner.CancelScanning = true;
        }
        #endregion

        #region GotoX commands and everything that is goto!
        // in ImageControl unterstützt _keyDown-Event nicht Übernahme von Events ohne Selektion eines ImageControls auf der LightBox. Dies wurde um folgendes erweitert: ImageKeyDown-Event, mit _keyDown als seinem Handler-Delegate und so kommt der Aufruf dann bei der LightBox an.
        #region key and mouse eventhandling
        /// <summary>
        /// Adds an image to the LightBox in a specicif scope.
        /// </summary>
        /// <param name="scope">The scope. This must be created using the BeginAddImages() or BeginPutImages() functions.</param>
        /// <param name="imageFilepath">The image to add.</param>
        public void AddImage(AddImageScope scope, string imageFilepath)
        {
            // Query mode is refused here; query images come through ProvideImages.
            if (ImageMode == Mode.ImagesOfQuery)
            {
                throw new Exception("Only Images of Query are allowed!");
            }
            scope.AddImage(imageFilepath);
        }

        #endregion

        /// <summary>
        /// Activates the image with the given index and scrolls it into view.
        /// </summary>
        /// <param name="indexImage"></param>
        public void GotoImage(int indexImage)
        {
            // Placeholders are removed first, which rearranges and rebuilds the grid before the
            // lookup.
            RemoveAllPlaceholders();
            // In query mode the lookup may move the loaded window; null means the image is not
            // available and nothing changes.
            var imageAvailable = _grid.GetImageForQueryIndex(indexImage);
            if (imageAvailable == null)
            {
                return;
            }

            ActiveImageControl = imageAvailable;

            // Scrolling into view also rearranges, so row visibility and labels follow.
            ScrollControlToView(imageAvailable);
            ActiveImageControl.Focus();
        }


        /// <summary>
        /// Checks, if a page and its linked pages are loaded and load the pages,
        /// if they are not. 
        /// </summary>
        public void GotoPage(int pageNumber)
        {
            // First image of the page; for example, page 3 with 40 per page is index 80.
            var imageIndex = (pageNumber - 1) * CountImagesPerPage;

            int activePageNumber = GetPageIndex(ActiveImageControl);
            // The reference page is the active image's page, or else the first visible page;
            // hasNext and hasPrev say whether the target lies after or before it.
            int fallbackPageNumber = activePageNumber != -1 ? activePageNumber : CurrentPageNumberMin;
            bool hasNext = pageNumber > fallbackPageNumber && fallbackPageNumber > 0;
            bool hasPrev = pageNumber < fallbackPageNumber && fallbackPageNumber > 0;
            if (imageIndex >= 0 )
            {
                var imageAvailable = _grid.GetImageForQueryIndex(imageIndex);
                if (imageAvailable != null)
                {
                    // If the lookup returned the image that is already active, for example through
                    // the fallback in GetImageForQueryIndex, the page is stepped by one from the
                    // reference page instead. _recursiveGotoPage stops the nested call from
                    // stepping again.
                    if (ReferenceEquals(ActiveImageControl, imageAvailable) && !_recursiveGotoPage)
                    {
                        if (hasNext || hasPrev)
                        {
                            activePageNumber = GetPageIndex(ActiveImageControl);
                            fallbackPageNumber = activePageNumber != -1 ? activePageNumber : CurrentPageNumberMin;
                            _recursiveGotoPage = true;
                            if (hasNext)
                            {
                                GotoPage(fallbackPageNumber + 1);
                            }
                            if (hasPrev)
                            {
                                GotoPage(fallbackPageNumber - 1);
                            }
                            _recursiveGotoPage = false;
                            return;
                        }
                    }
                    ActiveImageControl = imageAvailable;
                    // The target must be able to reach the top, so placeholder rows are added when
                    // too few rows follow it. With 6 visible rows and the image in row 18 of 20,
                    // only 2 rows remain, so 4 are appended.
                    var numberOfVisibleRows = CountRowsVisible;
                    var numberOfRowsBelow = NumberOfRowsBelow(imageAvailable);
                    if (numberOfRowsBelow < numberOfVisibleRows)
                    {
                        _grid.AppendPlaceholderRows(numberOfVisibleRows - numberOfRowsBelow);
                        ArrangeImages();
                    }
                    // Scrolls the target to the top, then into view, which rearranges.
                    PositionActiveImageToTop();
                    ScrollControlToView(imageAvailable);
                    ActiveImageControl.Focus();
                }
            }
        }

        #endregion

        /// <summary>
        /// Stops all the threads, before the next action is taken.
        /// </summary>
        void StopThreads()
        {
            // BuildupGrid checks this flag; the scanner stops at its next check, and the stored
            // threads are aborted.
            _stoppingAllThreads = true;
            _folderscanner.CancelScanning = true;
            if (_threadAddFolder != null)
            {
                _threadAddFolder.Abort();
            }
            if (_threadAddImageLIst != null)
            {
                _threadAddImageLIst.Abort();
            }
        }

        /// <summary>
        /// Activates the ImageControl that belongs to the query id given.
        /// </summary>
        /// <param name="queryId"></param> 
        /// <returns></returns>
        bool ActivateImageWithQueryId(int queryId)
        {
            var activatingImg = GetImageForQueryId(queryId);
            if (activatingImg == null)
            {
                return false;
            }
            // this one, such that status line displays the current image.
            ActiveImageControl = activatingImg;
            return true;
        }

        /// <summary>
        /// Gets the ImageControl that belongs to the query id given.
        /// </summary>
        /// <param name="queryId"></param> 
        /// <returns></returns>
        public ImageControl GetImageForQueryId(int queryId)
        {
            // Ids below 1, above CountImages minus the number of placeholders, or unknown give
            // null; otherwise the panel is searched linearly by file name, skipping placeholders.
            if (queryId < 1 || queryId > CountImages - CountPlaceholders || !_mapFileNameForQueryId.ContainsKey(queryId))
                return null;
            var imgFileName = _mapFileNameForQueryId[queryId];
            foreach (var image in Images)
            {
                if (!image.IsPlaceholder && image.ImageFileName == imgFileName)
                {
                    return image;
                }
            }
            return null;
        }

        #region stuff that shows the status of the laded images

        /// <summary>
        /// Hide all the status buttons, that may be visible. 
        /// </summary>
        void HideAllStatusButtons()
        {
            // Marshals itself when called from a scanner thread; every status method follows the
            // same pattern.
            if (SafeInvokeMethod(this, new VoidMethodDelegate(HideAllStatusButtons)))
            {
                return;
            }
            _btnStatusDB.Visible = false;
            _btnStatusDBActive.Visible = false;
            _btnStatusDBReactivating.Visible = false;

            _btnStatusFolder.Visible = false;
            _btnStatusFolderActive.Visible = false;
            _btnStatusFolderReactivating.Visible = false;
        }

        /// <summary>
        /// Shows the status button for reading images. 
        /// </summary>
        void ShowReadingStatus()
        {
            // If the reading button for the mode is already showing, there is nothing to do.
            if (_mode == Mode.ImagesOfQuery && _btnStatusDBActive.Visible)
                return;
            if (_mode == Mode.ImagesInFolder && _btnStatusFolderActive.Visible)
                return;

            if (SafeInvokeMethod(this, new VoidMethodDelegate(ShowReadingStatus)))
            {
                return;
            }

            HideAllStatusButtons();

            // Exactly one mode-specific button is made visible, and Refresh paints it at once.
            if (_mode == Mode.ImagesOfQuery)
                _btnStatusDBActive.Visible = true;
            if (_mode == Mode.ImagesInFolder)
                _btnStatusFolderActive.Visible = true;

            if (_mode == Mode.ImagesOfQuery)
                _btnStatusDBActive.Refresh();
            if (_mode == Mode.ImagesInFolder)
                _btnStatusFolderActive.Refresh();
        }

        /// <summary>
        /// Shows the status button for reactivating images. 
        /// </summary>
        void ShowReactivatingStatus()
        {
            // Same sequence for the reactivating button.
            if (_mode == Mode.ImagesOfQuery && _btnStatusDBReactivating.Visible)
                return;
            if (_mode == Mode.ImagesInFolder && _btnStatusFolderReactivating.Visible)
                return;

            if (SafeInvokeMethod(this, new VoidMethodDelegate(ShowReactivatingStatus)))
            {
                return;
            }

            HideAllStatusButtons();

            if (_mode == Mode.ImagesOfQuery)
                _btnStatusDBReactivating.Visible = true;
            if (_mode == Mode.ImagesInFolder)
                _btnStatusFolderReactivating.Visible = true;

            if (_mode == Mode.ImagesOfQuery)
                _btnStatusDBReactivating.Refresh();
            if (_mode == Mode.ImagesInFolder)
                _btnStatusFolderReactivating.Refresh();
        }

        /// <summary>
        /// Shows the normal status button.
        /// </summary>
        void ShowNormalStatus()
        {
            // Same for the idle button; reaching the body also ends the reactivating state.
            if (_mode == Mode.ImagesOfQuery && _btnStatusDB.Visible)
            {
                return;
            }
            if (_mode == Mode.ImagesInFolder && _btnStatusFolder.Visible)
            {
                return;
            }

            if (SafeInvokeMethod(this, new VoidMethodDelegate(ShowNormalStatus)))
            {
                return;
            }
            IsReactivating = false;
            HideAllStatusButtons();

            if (_mode == Mode.ImagesOfQuery)
                _btnStatusDB.Visible = true;
            if (_mode == Mode.ImagesInFolder)
                _btnStatusFolder.Visible = true;

            if (_mode == Mode.ImagesOfQuery)
                _btnStatusDB.Refresh();
            if (_mode == Mode.ImagesInFolder)
                _btnStatusFolder.Refresh();
        }
        #endregion

        /// <summary>
        /// Uses the provider to get images with given start- and endindex in query of searchresult.
        /// </summary>
        /// <param name="rangeMin">The first query index.</param> 
        /// <param name="rangeMax">The last query index.</param> 
        void ProvideImages(int rangeMin, int rangeMax)
        {
            // Loads query indices rangeMin up to rangeMax-1, from disk when the cache covers the
            // range and otherwise through ImageProvider.
            if (ImageProvider == null)
            {
                throw new Exception("ImageProvider must be set for ImagesOfQuery mode!");
            }

            // Opens the window in which AddImageScope.AddImage accepts query images; finally
            // closes it even when the provider throws.
            _isQueryUpdate = true;
            try
            {
                using (AutoWaitCursor.GetWaitCursor())
                {
                    // The cache check covers rangeMin through rangeMax inclusive.
                    var reactivating = CheckNeededImagesInCache(rangeMin, rangeMax);
                    if (!reactivating)
                    {
                        // The provider's images take query indices from here on; for example,
                        // ProvideImages(80, 160) calls the provider with 80 and 159, and the first
                        // image gets 80.
                        AddImageScope.QueryIndex = rangeMin;
                        ImageProvider(rangeMin, rangeMax - 1);
                        ShowNormalStatus();
                    }
                }
            }
            finally
            {
                _isQueryUpdate = false;
            }
        }

        /// <summary>
        /// Adds the images of the range from the cache, if all of them are available.
        /// </summary>
        /// <param name="rangeMin"></param>
        /// <param name="rangeMax"></param>
        /// <returns>True, if the images were reactivated from the cache.</returns>
        bool CheckNeededImagesInCache(int rangeMin, int rangeMax)
        {
            // check, that all images and the query index are accessible. 
            for (var queryIndex = rangeMin; queryIndex <= rangeMax; queryIndex++)
            {
                // Every index needs a known file that still exists on disk; otherwise the provider
                // is used for the whole range.
                if (!_mapFileNameForQueryId.ContainsKey(queryIndex))
                    return false;

                if (!File.Exists(_mapFileNameForQueryId[queryIndex]))
                    return false;
            }

            // Switches AddImage to the reactivating status until ShowNormalStatus clears it.
            IsReactivating = true;

            AddImageScope.QueryIndex = rangeMin;
            // The scope's direction comes from AddAtEndSetting, and disposing it finishes the add
            // as for provider images.
            using (AddImageScope scope = AddImageScope.ProvideImages(this))
            {
                for (var queryIndex = rangeMin; queryIndex <= rangeMax; queryIndex++)
                {
                    scope.AddImage(_mapFileNameForQueryId[queryIndex]);
                }
            }

            return true;
        }

        void ScrollControlToTop(Control ctl)
        {
            // AutoScrollPosition is read as negative offsets but assigned as positive ones, which
            // is why the read value is subtracted before the margins are removed.
            var position = ctl.Location - new Size(LightBoxPanel.AutoScrollPosition);
            position -= new Size(ctl.Margin.Left, ctl.Margin.Top);
            LightBoxPanel.AutoScrollPosition = position;
        }

        void PositionActiveImageToTop()
        {
            // Placeholders and a missing active image are not scrolled.
            if (ActiveImageControl == null || ActiveImageControl.IsPlaceholder)
            {
                return;
            }
            ScrollControlToTop(ActiveImageControl);
            
            // Row visibility changes with the scroll, so the grid is rebuilt and
            // AddImageSetFinished is raised.
            BuildupGrid();
            
            OnImageScanFolderFinished();
        }

        void LightBoxPanelMouseWheel(object sender, MouseEventArgs e)
        {
            // Ctrl with the wheel changes the thumbnail size by 50, limited by the setter to 50 to
            // 200; a plain wheel turn rearranges after the scroll.
            if (ModifierKeys == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    ImageSize += 50;
                }
                else
                {
                    ImageSize -= 50;
                }
            } else
            {
                ArrangeImages();
            }
        }

        #region Go to column or row

        void ScrollControlToView(Control image)
        {
            // ScrollControlIntoView scrolls only as far as needed; the following layout pass
            // refreshes visibility.
            LightBoxPanel.ScrollControlIntoView(image);
            ArrangeImages();
        }

        int NumberOfRowsBelow(ImageControl from)
        {
            if (from == null)
            {
                return 0;
            }
            // Counts the image's own row; for example, 20 rows with the image in row 18 gives 2.
            // Null gives 0.
            return CountRows - from.RowIndex;
        }

        #endregion

        /// <summary>
        /// Toggles selection of all images between the given controls.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        void ToggleSelectionImagesBetween(ImageControl start, ImageControl end)
        {
            // Sets every image whose GridIndex lies between the two, inclusive, to the opposite of
            // the end image's current state and adjusts the count. For example, start 3 and an
            // unselected end 7 select 3 to 7 and add those not yet selected; null ends or equal
            // indices do nothing.
            if (start != null && end != null && start.GridIndex != end.GridIndex)
            {
                var count = CountSelectedImages;
                var s = start.GridIndex;
                var e = end.GridIndex;
                var min = s < e ? s : e;
                var max = s > e ? s : e;
                var visible = !end.IsSelected;
                var cntInc = 0;
                var cntDec = 0;
                foreach (var image in Images)
                {
                    if (image.GridIndex >= min && image.GridIndex <= max)
                    {
                        if (visible && !image.IsSelected)
                        {
                            cntInc++;
                        }
                        if (!visible && image.IsSelected)
                        {
                            cntDec++;
                        }
                        image.IsSelected = visible;
                    }
                }
                OnCountSelectedImagesChanged(count + cntInc - cntDec);
            }
        }

        void JumpToStart()
        {
            // A disabled first button means the view is already on page 1, so only the first
            // control is activated.
            if (!_btnMoveFirst.Enabled)
            {
                ActivateFirstImage();
                return;
            }
            // Query mode reloads the first pages; leading placeholders are dropped before
            // activating.
            if (ImageMode == Mode.ImagesOfQuery)
            {
                LazyReadFirstPages();
            }
            RemoveLeadingPlaceholders();
            ActivateFirstImage();
        }

        /// <summary>
        /// Activates the first image and scrolls it into view.
        /// </summary>
        public void ActivateFirstImage()
        {
            // The first control may be a placeholder.
            ActiveImageControl = FirstImage;
            if (ActiveImageControl != null)
            {
                ScrollControlToView(ActiveImageControl);
                ActiveImageControl.Focus();
            }
        }

        void JumpToEnd()
        {
            // On the last page only the last control is activated, without scrolling.
            if (!_btnMoveLast.Enabled)
            {
                ActiveImageControl = LastImage;
                return;
            }
            // Query mode reloads the last pages; folder mode drops all placeholders, so the last
            // control is a real image when any exists.
            if (ImageMode == Mode.ImagesOfQuery)
            {
                LazyReadLastPages();
            } else
            {
                RemoveAllPlaceholders();
            }
            ActiveImageControl = LastImage;
            if (ActiveImageControl != null)
            {
                ScrollControlToView(ActiveImageControl);
                ActiveImageControl.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the window as the last two full pages plus the remainder. For 1000 images at 48
        /// per page, rest is 40, min is 1000-40-96 = 864 and max 1000, so indices 864 to 999 are
        /// provided.
        /// </summary>
        void LazyReadLastPages()
        {
            var rest = CountImagesExpectedFromQuery % CountImagesPerPage;
            var min = CountImagesExpectedFromQuery - rest - 2 * CountImagesPerPage;
            if (min < 0)
            {
                min = 0;
            }
            var max = CountImagesExpectedFromQuery;
            if (max > CountImages)
            {
                max = CountImages;
            }
            // InternalClear keeps the query maps, so ProvideImages may serve the range from disk.
            InternalClear();
            AddImageScope.AddAtEndSetting = true;
            ProvideImages(min, max);
        }


        /// <summary>
        /// Rebuilds the window as the first two pages, capped at CountImages.
        /// </summary>
        void LazyReadFirstPages()
        {
            var max = CountImagesPerPage * 2;
            if (max > CountImages)
            {
                max = CountImages;
            }
            InternalClear();
            AddImageScope.AddAtEndSetting = true;
            ProvideImages(0, max);
        }

        /// <summary>
        /// Rebuilds the window around a query index: two pages before its page, its page and two
        /// after. For index 530 at 40 per page, the page starts at 520, min is 440 and max 639; the
        /// image is then activated if it arrived.
        /// </summary>
        void LazyReadMidPages(int queryIndex)
        {
            var pagetoSearch = (queryIndex - (queryIndex % CountImagesPerPage));
            var min = pagetoSearch - 2 * CountImagesPerPage;
            if (min < 0)
            {
                min = 0;
            }
            var max = pagetoSearch + CountImagesPerPage + 2 * CountImagesPerPage - 1;
            if (max > CountImages)
            {
                max = CountImages;
            }
            InternalClear();
            AddImageScope.AddAtEndSetting = true;
            ProvideImages(min, max);
            ImageControl image = GetImageForQueryId(queryIndex);
            ActiveImageControl = image;
        }

        /// <summary>
        /// The next page is the one after the page of the first completely visible image.
        /// </summary>
        void JumpToNextPage()
        {
            if (!_btnMoveNext.Enabled)
            {
                return;
            }
            var image = FirstCompletelyVisibleImage;
            if (image == null)
            {
                return;
            }
            GotoPage(GetPageIndex(image) + 1);
        }

        void JumpToPreviousPage()
        {
            if (!_btnMovePrevious.Enabled)
            {
                return;
            }
            var image = FirstCompletelyVisibleImage;
            if (image == null)
            {
                return;
            }
            var pageNumber = GetPageIndex(image);
            // From page 1, the previous page means the start.
            if (pageNumber == 1)
            {
                JumpToStart();
                return;
            }
            GotoPage(GetPageIndex(image) - 1);
        }

        /// <summary>
        /// Removes the placeholders at the start of the LightBox.
        /// </summary>
        void RemoveLeadingPlaceholders()
        {
            // Removes the placeholders before the first real image from the panel without
            // disposing them; they are collected first, then removed, then the layout is redone.
            if (FirstImage != null && ((ImageControl)FirstImage).IsPlaceholder)
            {
                _flowLayoutPanel.SuspendLayout();
                var list = new List<ImageControl>();
                foreach (ImageControl img in Images)
                {
                    if (!img.IsPlaceholder)
                    {
                        break;
                    }
                    list.Add(img);
                }
                foreach (ImageControl img in list)
                {
                    RemoveHandlerFromImageControl(img);
                    _flowLayoutPanel.Controls.Remove(img);
                }
                _flowLayoutPanel.ResumeLayout();
                ArrangeImages();
            }
        }

        void RemoveAllPlaceholders()
        {
            // Same for every placeholder in the panel.
            if (CountPlaceholders > 0)
            {
                var list = new List<ImageControl>();
                foreach (ImageControl img in Images)
                {
                    if (img.IsPlaceholder)
                    {
                        list.Add(img);
                    }
                }
                foreach (ImageControl img in list)
                {
                    RemoveHandlerFromImageControl(img);
                    _flowLayoutPanel.Controls.Remove(img);
                }
                ArrangeImages();
            }
        }

        /// <summary>
        /// Turns a restorable placeholder back into a thumbnail in place by reading its stored file
        /// name, so its position and handlers stay; anything else gives false.
        /// </summary>
        bool ReactivatePlaceholder(ImageControl image)
        {
            if (image.IsPlaceholder && image.CanBeRestored)
            {
                image.Read(this, image.ImageFileName, ImageSize, ImageSize);
                image.Width = image.Height = ImageSize;
                image.IsThumbnail = true;
                image.IsPlaceholder = false;
                image.Invalidate();
                return true;
            }
            return false;
        }

        /// <summary>
        /// All image controls report the same name.
        /// </summary>
        void OnImageControlOnMouseHover(object sender, EventArgs args)
        {
            OnControlHovered("imageControl");
        }

        /// <summary>
        /// Handles the keys pressed on an image control.
        /// </summary>
        void LightBoxKeyDown(KeyEventArgs e)
        {
            // The keys are tested one after another, not exclusively; the active image from before
            // the key is kept for Shift range selection.
            var oldActiveImageControl = ActiveImageControl;
            if (e.KeyCode == Keys.Home)
            {
                JumpToStart();
            }
            if (e.KeyCode == Keys.End)
            {
                JumpToEnd();
            }
            if (e.KeyCode == Keys.PageDown)
            {
                JumpToNextPage();
            }
            if (e.KeyCode == Keys.PageUp)
            {
                JumpToPreviousPage();
            }
            // Enter opens the active image in the viewer dialog.
            if (e.KeyCode == Keys.Enter)
            {
                ViewImage();
            }
            // Ctrl+A selects all; Ctrl+Shift+A clears the selection.
            if (e.KeyCode == Keys.A && e.Control)
            {
                if (e.Shift)
                {
                    DeSelectAll();
                }
                else
                {
                    SelectAll();
                }
            }
            if (e.KeyCode == Keys.G && e.Control)
            {
                ShowMenuGoto();
            }
            if (e.KeyCode == Keys.Left)
            {
                // Left moves one column or wraps to the last image of the previous row.
                if (ActiveImageHasLeftImage || ActiveImageHasTopImage)
                {
                    ActiveImageControl = ActiveImageHasLeftImage ? ActiveImageLeftImage : ActiveImageTopContinuationImage;
                    ActiveImageControl.Focus();
                }
            }
            // Right moves one column or wraps to the first image of the next row.
            if (e.KeyCode == Keys.Right)
            {
                if (ActiveImageHasRightImage || ActiveImageHasBottomImage)
                {
                    ActiveImageControl = ActiveImageHasRightImage ? ActiveImageRightImage : ActiveImageBottomContinuationImage;
                    ActiveImageControl.Focus();
                }
            }
            if (e.KeyCode == Keys.Up)
            {
                if (ActiveImageHasTopImage)
                {
                    var img = ActiveImageTopImage;
                    // Up and Down scroll first when the target row is not completely visible, then
                    // move.
                    if (ActiveImageHasInvisibleTopImage)
                    {
                        ScrollControlToView(img);
                    }
                    ActiveImageControl = img;
                    ActiveImageControl.Focus();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (ActiveImageHasBottomImage)
                {

                    var img = ActiveImageBottomImage;
                    if (ActiveImageHasInvisibleBottomImage)
                    {
                        ScrollControlToView(img);
                    }
                    ActiveImageControl = img;
                    ActiveImageControl.Focus();
                }
            }
            // With Shift held, the range between the old and new active image is toggled; an
            // unchanged active image toggles nothing.
            if (e.Shift)
            {
                ToggleSelectionImagesBetween(oldActiveImageControl, ActiveImageControl);
            }
        }

        #region Image creation routines

        bool IsCompletelyVisible(Control image)
        {
            // Compares screen rectangles, so the nesting and scrolling of the panels do not
            // matter.
            var clientArea = LightBoxPanel.RectangleToScreen(LightBoxPanel.ClientRectangle);
            var rectangle = image.RectangleToScreen(image.ClientRectangle);
            return clientArea.Contains(rectangle);
        }

        bool IsPartlyVisible(Control image)
        {
            var clientArea = LightBoxPanel.RectangleToScreen(LightBoxPanel.ClientRectangle);
            var rectangle = image.RectangleToScreen(image.ClientRectangle);
            var intersection = rectangle;
            intersection.Intersect(clientArea);
            // More than half of the height must show; a 100-pixel image with 40 pixels visible is
            // not partly visible.
            return intersection.Height > rectangle.Height / 2;
        }

        /// <summary>
        /// Start handler of the scanner; there is nothing to prepare.
        /// </summary>
        static void StartLoadImageSet()
        {

        }

        /// <summary>
        /// Scanner add handler; the check stops adding once the control is gone, and AddImage
        /// marshals to the UI thread.
        /// </summary>
        void LoadImageFromImageSet(string imageFileName)
        {
            if (IsDisposed || _isClosed)
            {
                return;
            }
            AddImage(imageFileName, true);
            Invalidate();
        }

        void LightBoxAddImageControlAtEnd(ImageControl image)
        {
            if (IsDisposed || _isClosed)
            {
                return;
            }
            AddImageControl(image, true);
            Invalidate();
        }

        void LightBoxPutImageControl(ImageControl image)
        {
            if (IsDisposed || _isClosed)
            {
                return;
            }
            AddImageControl(image, false);
        }

        void LightBoxPutImage(string imageFileName)
        {
            if (IsDisposed || _isClosed)
            {
                return;
            }
            AddImage(imageFileName, false);
        }

        /// <summary>
        /// Rebuilds the panel for a put. Enough padding placeholders are added that the collected
        /// images plus padding fill whole rows and the old images keep their columns; the collected
        /// images and then the old real images follow.
        /// </summary>
        void LightBoxPreparePutImagesFront()
        {
            int num;
            var prefixCount = _prefixImages.Count;
            var hasPlaceholder = FirstImage != null && ((ImageControl)FirstImage).IsPlaceholder;
            if (hasPlaceholder)
            {
                // Leading placeholders are reused: with 8 leading placeholders and 5 new images, 3
                // remain as padding.
                if (prefixCount < CountLeadingPlaceholders)
                {
                    num = CountLeadingPlaceholders - prefixCount;
                }
                else
                {
                    prefixCount -= CountLeadingPlaceholders;
                    // With 8 columns, 3 new images need 5 padding and 13 need 3 (13 % 8 = 5); 8
                    // would need 8, which the check below turns into 0.
                    num = prefixCount < CountColumns ? CountColumns - prefixCount : CountColumns - prefixCount % CountColumns;
                }
            }
            else
            {
                num = prefixCount < CountColumns ? CountColumns - prefixCount : CountColumns - prefixCount % CountColumns;
            }

            if (num == CountColumns)
            {
                num = 0;
            }

            // Old real images are appended after the new ones; old placeholders are left out of
            // the rebuilt panel.
            foreach (ImageControl fileControl in _flowLayoutPanel.Controls)
            {
                if (!fileControl.IsPlaceholder)
                {
                    _prefixImages.Add(fileControl);
                }
            }
            // Clearing the panel removes the controls without disposing them, so the same controls
            // can be added back below.
            _flowLayoutPanel.Controls.Clear();
            {
                {
                    var local = 0;
                    ImageControl image;
                    while (local < num)
                    {
                        image = ImageControl.Placeholder;
                        AddHandlerToImageControl(image);
                        _flowLayoutPanel.Controls.Add(image);
                        local++;
                    }
                    foreach (var file in _prefixImages)
                    {
                        _flowLayoutPanel.Controls.Add(file);
                    }
                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread, then lays out and raises AddImageSetFinished; used as the
        /// scanner's end handler and by AddImageScope.
        /// </summary>
        void FinishLoadImageSet()
        {
            if (SafeInvokeMethod(this, new AddImageSetFinishedEvent(FinishLoadImageSet)))
            {
                return;
            }
            ArrangeImages();
            OnImageScanFolderFinished();
        }
        #endregion

        readonly FolderScanner _folderscanner;

        #region scrolling

        void LightBoxScroll(object sender, ScrollEventArgs e)
        {
            // Only the final thumb position rearranges; arrow and track scrolling do not.
            if (e.Type == ScrollEventType.ThumbPosition)
            {
                ArrangeImages();
            }
        }

        #endregion

        /// <summary>
        /// Hook up for light box and lightbox controls.
        /// </summary>
        void RedirectMouseMove(object sender, MouseEventArgs e)
        {
            // Converts the event position from the sender through screen coordinates into LightBox
            // client coordinates and calls the override directly.
            var control = (Control)sender;
            var temp = control.PointToScreen(new Point(e.X, e.Y));
            var p = PointToClient(temp);
            var e2 = new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
            OnMouseMove(e2);
        }

        /// <summary>
        /// Hook up for light box and lightbox controls.
        /// </summary>
        void RedirectMouseDown(object sender, MouseEventArgs e)
        {
            var control = (Control)sender;
            var temp = control.PointToScreen(new Point(e.X, e.Y));
            var p = PointToClient(temp);
            var e2 = new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
            OnMouseDown(e2);
        }

        /// <summary>
        /// Hook up for light box and lightbox controls.
        /// </summary>
        void RedirectMouseUp(object sender, MouseEventArgs e)
        {
            var control = (Control)sender;
            var temp = control.PointToScreen(new Point(e.X, e.Y));
            var p = PointToClient(temp);
            var e2 = new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
            OnMouseUp(e2);
        }

        /// <summary>
        /// Creates an image control for the given file and adds it to the flow panel.
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="atEnd"></param>
        void AddImage(string imagePath, bool atEnd)
        {
            // Creates a thumbnail control for a file; when called off the UI thread, it marshals
            // itself and waits.
            if (_isClosed || IsDisposed)
            {
                return;
            }
            if (SafeInvokeMethod(this, new DelegateAddImage(AddImage), imagePath, atEnd))
            {
                return;
            }

            // Read receives the file and ImageSize for both dimensions, and the control is sized
            // as a square thumbnail.
            var image = new ImageControl {Dock = DockStyle.Bottom};
            image.Read(this, imagePath, ImageSize, ImageSize);
            image.Width = image.Height = ImageSize;
            image.IsThumbnail = true;
            AddHandlerToImageControl(image);
            // Appends directly, or collects for a put at the front.
            if (atEnd)
            {
                _flowLayoutPanel.Controls.Add(image);
            }
            else
            {
                _prefixImages.Add(image);
            }
        }

        /// <summary>
        /// Adds the imagecontrol to the flowpanel.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="atEnd"></param>
        void AddImageControl(ImageControl image, bool atEnd)
        {
            // Marshals like AddImage; its callers do the closed check.
            if (SafeInvokeMethod(this, new DelegateAddImageControl(AddImageControl), image, atEnd))
            {
                return;
            }
            if (atEnd)
            {
                _flowLayoutPanel.Controls.Add(image);
            }
            else
            {
                _prefixImages.Add(image);
            }
        }

        /// <summary>
        /// Adds the hooks for mouse handling.
        /// </summary>
        /// <param name="imageControl"></param>
        void AddHandlerToImageControl(ImageControl imageControl)
        {
            // Every control in the panel gets these hooks: click and double click for activation
            // and viewing, mouse redirection for rubber banding, key handling and hover reporting.
            imageControl.MouseClick += ImageViewerMouseClick;
            imageControl.MouseDoubleClick += ImageControlMouseDoubleClick;
            imageControl.MouseDown += RedirectMouseDown;
            imageControl.MouseUp += RedirectMouseUp;
            imageControl.MouseMove += RedirectMouseMove;
            imageControl.ImageKeyDown += LightBoxKeyDown;

            // The LightBox's ImageSizeChanged event holds a reference to each control, so
            // RemoveHandlerFromImageControl must undo it when a control leaves.
            ImageSizeChanged += imageControl.ImageSizeChanged;
            imageControl.MouseHover += OnImageControlOnMouseHover;
        }

        /// <summary>
        /// Removes the hooks for mouse handling.
        /// </summary>
        /// <param name="imageControl"></param>
        void RemoveHandlerFromImageControl(ImageControl imageControl)
        {
            imageControl.MouseClick -= ImageViewerMouseClick;
            imageControl.MouseDoubleClick -= ImageControlMouseDoubleClick;
            imageControl.MouseDown -= RedirectMouseDown;
            imageControl.MouseUp -= RedirectMouseUp;
            imageControl.MouseMove -= RedirectMouseMove;
            imageControl.ImageKeyDown -= LightBoxKeyDown;
            imageControl.MouseHover -= OnImageControlOnMouseHover;
            ImageSizeChanged -= imageControl.ImageSizeChanged;

            // Also drops the control's tool tip.
            imageControl.RemoveTooltip();
        }

        #region Display methods to arrange all images.

        /// <summary>
        /// Computes rows, columns and pages and positions the flow Layout Panel according to the scrollbar.
        /// </summary>
        void ArrangeImages()
        {

            // Derives columns, rows, visible rows, page size and page count from the panel and the
            // image count, sizes the scroll area and rebuilds the grid.
            var widthScrollbar = LightBoxPanel.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0;
            // width of client area
            var clientWidth = LightBoxPanel.Width - widthScrollbar;
            var clientHeight = LightBoxPanel.Height;

            // For example, width 478 with cells of 110 leaves 38, giving 4 columns.
            var overlapClientWitdhImgContrWidth = clientWidth % (ImageSize + ImageControl.HorizontalMargin);
            var horizontalImageCount = (clientWidth - overlapClientWitdhImgContrWidth) / (ImageSize + ImageControl.HorizontalMargin);

            int verticalImageCount;

            // Folder mode counts controls; query mode counts the expected images plus trailing
            // placeholders, so 1000 images in 8 columns give 125 rows.
            if (ImageMode == Mode.ImagesInFolder)
                verticalImageCount = (int)Math.Ceiling(_flowLayoutPanel.Controls.Count / (double)horizontalImageCount);
            else
                verticalImageCount = (int)Math.Ceiling((_countImagesExpectedFromQuery + CountTrailingPlaceholders) / (double)horizontalImageCount);

            // remove scrollbar from parent
            _flowLayoutPanel.Width = clientWidth - overlapClientWitdhImgContrWidth;
            // The flow panel is exactly as wide as its columns and centred in the leftover space.
            _flowLayoutPanel.Left = overlapClientWitdhImgContrWidth / 2;

            CountImages = ImageMode == Mode.ImagesOfQuery ? CountImagesExpectedFromQuery : _flowLayoutPanel.Controls.Count;
            CountColumns = horizontalImageCount;
            CountRows = verticalImageCount;
            if (CountRows > 0)
            {
                // Complete rows are the floor of the height ratio, and the partly visible row is 1
                // when the ratio rounds up. For example, height 280 with cells of 110 gives 2.54:
                // 2 complete rows and 1 partly visible.
                CountRowsCompletelyVisible = (int)Math.Floor((double)clientHeight / (ImageSize + ImageControl.VerticalMargin));
                CountRowsPartlyVisible = (int)Math.Round((double)clientHeight / (ImageSize + ImageControl.VerticalMargin)) - CountRowsCompletelyVisible;
            }
            else
            {
                CountRowsPartlyVisible = CountRowsCompletelyVisible = 0;
            }

            int rest, divPassed;
            // Visible rows are capped by the rows actually filled; for example, 5 images in 4
            // columns (rest 1, divPassed 1) allow at most 2.
            if (horizontalImageCount > 0)
            {
                rest = CountImages % horizontalImageCount;
                divPassed = (CountImages - rest) / horizontalImageCount;
                if (rest > 0)
                {
                    if (CountRowsCompletelyVisible > divPassed + 1)
                        CountRowsCompletelyVisible = divPassed + 1;
                    if (CountRowsPartlyVisible > divPassed + 1)
                        CountRowsPartlyVisible = divPassed + 1;
                }
                else
                {
                    if (CountRowsCompletelyVisible > divPassed)
                        CountRowsCompletelyVisible = divPassed;
                    if (CountRowsPartlyVisible > divPassed)
                        CountRowsPartlyVisible = divPassed;
                }
            }

            // The page size is all visible rows times the columns, and pages round up; 1000 images
            // at 24 per page give 41 full pages and 16 left over, so 42.
            CountImagesPerPage = (CountRowsCompletelyVisible + CountRowsPartlyVisible) * CountColumns;
            if (CountImagesPerPage > 0)
            {
                rest = CountImages % CountImagesPerPage;
                CountPages = (CountImages - rest) / CountImagesPerPage;
                if (rest > 0)
                {
                    CountPages += 1;
                }
            }
            else
            {
                CountPages = 0;
            }

            // The scroll area is all rows times the cell height plus one pixel.
            LightBoxPanel.AutoScrollMinSize = new Size(0, (ImageSize + ImageControl.VerticalMargin) * CountRows + 1);

            // If absence of the vertical scrollbar.
            if (widthScrollbar == 0 && LightBoxPanel.VerticalScroll.Visible)
            {
                // If the scroll bar appeared only through the new scroll size, the layout is
                // computed again with its width; that second pass sees the bar and builds the
                // grid.
                ArrangeImages();
            }
            else
            {
                BuildupGrid();
            }

            // Events come last, after all counts and the grid are current.
            OnCountImagesChanged(CountRows, CountColumns, CountRowsCompletelyVisible, CountRowsPartlyVisible);
            OnPagesChanged(CountPages, CurrentPage);
        }

        #endregion

        /// <summary>
        /// Updates the position labels and the navigation buttons.
        /// </summary>
        void UpdatePositionLabel()
        {
            // Fills the status row with the page description and total, the 1-based row and
            // column, and the image number out of the total with the selection count in brackets,
            // such as 5/120 (3). Everything is blank when there are no pages.
            var page = CurrentPage;
            var countPages = CountPages;
            if (countPages == 0)
            {
                _lblPage.Text = _lblCurrentPage.Text = _lblRow.Text = _lblCurrentRow.Text = _lblColumn.Text = _lblCurrentColumn.Text = _lblImages.Text = _lblCountImages.Text = "";
            }
            else
            {
                _lblPage.Text = "Seite";
                _lblCurrentPage.Text = page.Description + "/" + countPages ;
                _lblRow.Text = "Zeile";
                if (CurrentRowIndex != -1)
                {
                    _lblCurrentRow.Text = (CurrentRowIndex + 1).ToString(CultureInfo.InvariantCulture) + "/" + CountRows;
                }
                else
                {
                    _lblCurrentRow.Text = "";
                }
                _lblColumn.Text = "Spalte";
                if (CurrentColumnIndex != -1)
                {
                    _lblCurrentColumn.Text = (CurrentColumnIndex + 1).ToString(CultureInfo.InvariantCulture) + "/" + CountColumns;
                }
                else
                {
                    _lblCurrentColumn.Text = "";
                }
                if (CountImages > 0)
                {
                    // In query mode the image number is the query index plus one, otherwise the
                    // grid index plus one.
                    if (ActiveImageControl != null && !ActiveImageControl.IsPlaceholder)
                    {
                        _lblImages.Text = "Bild";
                        if (ImageMode == Mode.ImagesOfQuery)
                        {
                            _lblCountImages.Text = ActiveImageControl.IsPlaceholder ? "*" : (_mapQueryIdForFileName[ActiveImageControl.ImageFileName] + 1).ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            _lblCountImages.Text = (ActiveImageControl.GridIndex + 1).ToString(CultureInfo.InvariantCulture);
                        }
                        _lblCountImages.Text += "/";
                    }
                    else
                    {
                        _lblImages.Text = "Bilder";
                        _lblCountImages.Text = "";
                    }
                    _lblCountImages.Text += CountImages.ToString(CultureInfo.InvariantCulture);
                    if (CountSelectedImages > 0)
                    {
                        _lblCountImages.Text += " (" + CountSelectedImages .ToString(CultureInfo.InvariantCulture) + ")";
                    }
                }
                else
                {
                    _lblImages.Text = "";
                    _lblCountImages.Text = "";
                }
            }
            _tablePosition.ColumnStyles.Clear();
            _tablePosition.Refresh();
            
            // The back buttons need the view to start after page 1; the forward buttons need a
            // known page with the last visible page before the end. Page.Number is 0 for a span,
            // which still counts as known.
            _btnMovePrevious.Enabled = _btnMoveFirst.Enabled = (page.NumberMin > 1 && page.NumberMax > 1);
            _btnMoveNext.Enabled = _btnMoveLast.Enabled = (page.Number != -1 && page.NumberMax < countPages);
            _btnGotoX.Enabled = CountImages > 0;
        }

        #region re-sorting images

        void BuildupGrid()
        {
            // Without columns, or after StopThreads, nothing is built.
            if (CountColumns <= 0 || _stoppingAllThreads)
            {
                return;
            }

            // A new grid is built each time with the current column count; the old one is dropped
            // without disposing, since the controls still belong to the panel.
            _grid = new LightBoxGrid(CountColumns, this);
            var i = 0;
            foreach (var image in Images)
            {
                if (_stoppingAllThreads)
                {
                    return;
                }

                // Grid indices follow panel order; RemoveImageAtIndex relies on that.
                image.GridIndex = i;
                i++;
                _grid.Add(image);
            }
            // cannot be done in the old loop above
            foreach (var row in _grid.Rows)
            {
                if (_stoppingAllThreads)
                {
                    return;
                }
                // completely visible:
                var val = IsCompletelyVisible(row[0]);
                // Visibility is measured on each row's first cell; partial visibility is tested
                // only when the row is not completely visible.
                row.IsCompletelyVisible = val;
                if (!val)
                {
                    // partly visible:
                    row.IsPartlyVisible = IsPartlyVisible(row[0]);
                }
            }
            if (_stoppingAllThreads)
            {
                return;
            }
            UpdatePositionLabel();
        }
        #endregion

        #region Selection!!

        /// <summary>
        /// Toggles the selection state of the given image control.
        /// </summary>
        /// <param name="control"></param>
        public void ToggleImageControlSelectionState(ImageControl control)
        {
            // The old state is read before a single-accept deselect, so the flip applies to the
            // state the control had before the click.
            var visible = control.IsSelected;
            if (AcceptSingleImages)
            {
                DeSelectAll();
            }
            if (visible)
            {
                control.IsSelected = false;
                CountSelectedImages--;
            }
            else
            {
                control.IsSelected = true;
                CountSelectedImages++;
            }
            // In single-accept mode the control also becomes active, which selects it through the
            // ActiveImageControl setter.
            if (AcceptSingleImages)
            {
                ActiveImageControl = control;
            }
            OnCountSelectedImagesChanged(CountSelectedImages);
        }

        void ImageViewerMouseClick(object sender, MouseEventArgs e)
        {
            var control = sender as ImageControl;
            if (control == null)
            {
                return;
            }
            // A right click, or Shift in single-accept mode, toggles only that image.
            if (e.Button == MouseButtons.Right ||
                (ModifierKeys == Keys.Shift && AcceptSingleImages))
            {
                ToggleImageControlSelectionState(sender as ImageControl);
                return;
            }
            // A Shift click selects or clears the range from the previously active image.
            if (ModifierKeys == Keys.Shift)
            {
                var oldActiveImageControl = ActiveImageControl;
                ActiveImageControl = (ImageControl)sender;
                ToggleSelectionImagesBetween(oldActiveImageControl, ActiveImageControl);
                return;
            }
            // A plain click activates; Ctrl also toggles the selection.
            ActiveImageControl = (ImageControl)sender;
            if (ModifierKeys == Keys.Control)
            {
                ToggleImageControlSelectionState(ActiveImageControl);
            }
        }
        #endregion

        /// <summary>
        /// Only reads the neighbours above and below, and the values are not used. The reads run
        /// through the grid indexer, which can start lazy loading near the window edge.
        /// </summary>
        void LoadNeigbours()
        {
            if (_activeImageControl == null)
            {
                return;
            }
            if (ActiveImageHasBottomImage)
            {
                var image = ActiveImageBottomImage;
            }
            if (ActiveImageHasTopImage)
            {
                var image = ActiveImageTopImage;
            }
        }

        #region Internal events of the images controls

        /// <summary>
        /// Uses ActiveImageControl, which the preceding click has just set to this control.
        /// </summary>
        void ImageControlMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With a handler set, the file name goes to it unless a placeholder is active; without
            // one, the viewer dialog opens.
            if (OneImageSelectedHandler != null)
            {
                if (ActiveImageControl.IsPlaceholder)
                {
                    // Keine Aktion
                    return;
                }

                OneImageSelectedHandler(ActiveImageControl.ImageFileName);
            }
            else
            { // I.e. normal mode of LightBox (at least as a control; not very useful for the moment)
                ViewImage();
            }
        }

        /// <summary>
        /// Opens a new non-modal dialog or reuses the existing one; an existing dialog is reloaded
        /// without changing Current.
        /// </summary>
        void ViewImage()
        {
            if (IsDisposed || _isClosed)
            {
                return;
            }
            if (ActiveImageControl == null || ActiveImageControl.IsPlaceholder)
            {
                return;
            }

            if (_imageDialog == null || _imageDialog.IsDisposed)
            {
                _imageDialog = new ImageDialog(this, ActiveImageControl.ImageFileName);
            }
            else
            {
                _imageDialog.Reload();
            }
            if (!_imageDialog.Visible)
            {
                _imageDialog.Show();
            }
        }

        #endregion

        #region Stuff for status panel.

        #region Buttons: Move_First, Move_Previous, Move_Next, Move_Last

        void BtnMoveFirstClick(object sender, EventArgs e)
        {
            JumpToStart();
        }

        void BtnMovePreviousClick(object sender, EventArgs e)
        {
            JumpToPreviousPage();
        }

        void BtnMoveNextClick(object sender, EventArgs e)
        {
            JumpToNextPage();
        }

        void BtnMoveLastClick(object sender, EventArgs e)
        {
            JumpToEnd();
        }

        #endregion
        #region Button: GotoX
        void ShowMenuGoto()
        {
            // The location is computed from Left, Right, Top and Bottom, centring the menu
            // horizontally with its bottom at half height.
            Point menuLocation = new Point(Left + (Right - Left) / 2 - _ctxMenuGoto.Width / 2,
                                           Top + (Bottom - Top) / 2 - _ctxMenuGoto.Height);
            _ctxMenuGoto.Show(this, menuLocation);
        }
        void BtnGotoXClick(object sender, EventArgs e)
        {
            // The menu opens above the button when it would reach past the bottom of the primary
            // screen's working area, otherwise below.
            if (_btnGotoX.PointToScreen(new Point(_btnGotoX.Left, _btnGotoX.Bottom)).Y + _ctxMenuGoto.Size.Height >
                Screen.PrimaryScreen.WorkingArea.Height)
            {
                _ctxMenuGoto.Show(_btnGotoX, new Point(0, -_ctxMenuGoto.Size.Height));
            }
            else
            {
                _ctxMenuGoto.Show(_btnGotoX, new Point(0, _btnGotoX.Height));
            }
        }

        void BtnGotoImageNumberClick(object sender, EventArgs e)
        {
            int number;
            // The entered number is 1-based and is converted to a 0-based index for GotoImage.
            if (DlgEnterNumber.EnterImageNumber(0, CountImages - 1, out number))
            {
                GotoImage(number - 1);
            }
        }

        void BtnGotoPageNumberClick(object sender, EventArgs e)
        {
            int number;
            if (DlgEnterNumber.EnterPageNumber(1, CountPages, out number))
            {
                // The window is moved to the page's first image before GotoPage looks it up.
                _grid.LazyLoadData((number - 1) * CountImagesPerPage);
                GotoPage(number);
            }
        }

        #endregion

        #region Button: Settings

        void BtnSettingsClick(object sender, EventArgs e)
        {
            var location = _btnSettings.PointToScreen(new Point(_btnSettings.Left, _btnSettings.Bottom));
            // The check marks follow the current size: 50 is small, 200 large, and anything else,
            // such as 150 from the wheel, medium.
            switch (ImageSize)
            {
                case 50:
                    _btnSmallThumbs.Checked = true;
                    _btnLargeThumbs.Checked = false;
                    _btnMediumThumbs.Checked = false;
                    break;
                case 200:
                    _btnSmallThumbs.Checked = false;
                    _btnLargeThumbs.Checked = true;
                    _btnMediumThumbs.Checked = false;
                    break;
                default:
                    _btnSmallThumbs.Checked = false;
                    _btnLargeThumbs.Checked = false;
                    _btnMediumThumbs.Checked = true;
                    break;
            }
            if (location.Y + _ctxManuSettings.Size.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                _ctxManuSettings.Show(_btnSettings, new Point(0, -_btnSettings.Height));
            }
            else
            {
                _ctxManuSettings.Show(_btnSettings, new Point(0, _btnSettings.Height));
            }
        }

        void BtnMarkAllClick(object sender, EventArgs e)
        {
            SelectAll();
        }

        void BtnMarkAllVisibleClick(object sender, EventArgs e)
        {
            SelectAllVisible();
        }

        void BtnToggleMarkClick(object sender, EventArgs e)
        {
            ToggleSelection();
        }

        void BtnMarkNoneClick(object sender, EventArgs e)
        {
            DeSelectAll();
        }

        void BtnSmallThumbsClick(object sender, EventArgs e)
        {
            ImageSize = 50;
        }

        void BtnMediumThumbsClick(object sender, EventArgs e)
        {
            ImageSize = 100;
        }

        void BtnLargeThumbsClick(object sender, EventArgs e)
        {
            ImageSize = 200;
        }

        void BtnAcceptClick(object sender, EventArgs e)
        {
            // Single acceptance hands over the first selected image; a missing handler or an empty
            // selection throws.
            if (AcceptSingleImages)
            {
                if (OneImageAcceptedHandler == null)
                {
                    throw new Exception("Invalid configuration: AcceptSingleImages is true, but OneImageAcceptedHandler is not set.");
                }

                var enumerator = SelectedImages.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    var current = (ImageControl) enumerator.Current;
                    if (current == null)
                    {
                        throw new Exception("No image was selected.");
                    }

                    OneImageAcceptedHandler(current.ImageFileName);
                }
                else
                {
                    throw new Exception("No image was selected.");
                }
            }

            // Multiple acceptance hands over all selected file names in display order; with both
            // flags set, both handlers run.
            if (AcceptMultipleImages)
            {
                if (ManyImageAcceptedHandler == null)
                {
                    throw new Exception("Invalid configuration: AcceptMultipleImages is true, but ManyImageAcceptedHandler is not set.");
                }
                var selectedImages = new List<string>();

                foreach (var current in SelectedImages)
                {
                    selectedImages.Add(current.ImageFileName);
                }
                ManyImageAcceptedHandler(selectedImages);
            }

            // A close is only requested through the RequestClose event.
            if (CloseOnAccept)
            {            
                OnRequestClose();
            }

        }

        /// <summary>
        /// Hands the query or folder over to the handler.
        /// </summary>
        void HandleQueryOrFolderClicked(object sender, EventArgs e)
        {
            // False asks the handler to take over, unlike the true probe in OnLoad.
            if (QueryHandedOverHandler != null)
                QueryHandedOverHandler(false);
        }

        void BtnOpenInClassicClick(object sender, EventArgs e)
        {
            if (QueryHandedOverHandler != null)
                QueryHandedOverHandler(false);
        }
        #endregion



        #endregion
        #region IProvider Member


        /// <summary>
        /// Implmentation for IProvider interface.
        /// </summary>
        public string Current
        {
            // ShowImage sets this before an open dialog reloads.
            get;
            set;
        }

        public bool SingleImage
        {
            get { return false; }
        }

        public bool HasPreviousImage
        {
            get
            {
                // Based on GridIndex, the position among the loaded controls.
                return _activeImageControl != null && _activeImageControl.GridIndex > 0;
            }
        }

        public bool HasNextImage
        {
            get
            {
                return _activeImageControl != null && _activeImageControl.GridIndex < CountImages-1;
            }
        }

        public void Navigate(bool previous)
        {
            if (_activeImageControl != null)
            {
                // Folder mode steps by GridIndex and query mode by query index; GotoImage does the
                // lookup and loading.
                var idx = _mode == Mode.ImagesInFolder ? _activeImageControl.GridIndex : GetQueryIndexForImage(_activeImageControl.ImageFileName);
                var nextIdx = previous ? idx - 1 : idx + 1;
                GotoImage(nextIdx);
                // The handler gets the active file after the step; when GotoImage finds nothing,
                // the old image stays active and is reported again.
                if (OneImageSelectedHandler != null)
                {
                    OneImageSelectedHandler(ActiveImageControl.ImageFileName);
                }
            }
            if (_imageDialog != null && _imageDialog.Visible)
            {
                _imageDialog.BringToFront();
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are disposed here; base.Dispose disposes the child
            // controls, the flow panel and its images included.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the panels, context menus, status labels and buttons and
        /// connects their Click events to the handlers above. The status buttons start hidden and
        /// share one location, so only the one the status methods make visible shows.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(LightBox));
            _lightBoxPanel = new Panel();
            _flowLayoutPanel = new FlowLayoutPanel();
            _ctxMenuGoto = new ContextMenuStrip(components);
            _btnGotoImageNumber = new ToolStripMenuItem();
            _btnGotoPageNumber = new ToolStripMenuItem();
            _ctxManuSettings = new ContextMenuStrip(components);
            _btnMarkAll = new ToolStripMenuItem();
            _btnMarkNone = new ToolStripMenuItem();
            _btnMarkAllVisible = new ToolStripMenuItem();
            _btnToggleMark = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            bildgrößeToolStripMenuItem = new ToolStripMenuItem();
            _btnSmallThumbs = new ToolStripMenuItem();
            _btnMediumThumbs = new ToolStripMenuItem();
            _btnLargeThumbs = new ToolStripMenuItem();
            _infoPanel = new Panel();
            _btnOpenInClassic = new Button();
            _btnAccept = new Button();
            _tablePosition = new TableLayoutPanel();
            _lblPage = new Label();
            _lblCurrentPage = new Label();
            _lblRow = new Label();
            _lblCurrentRow = new Label();
            _lblColumn = new Label();
            _lblCurrentColumn = new Label();
            _lblImages = new Label();
            _lblCountImages = new Label();
            _btnMoveLast = new Button();
            _btnMoveFirst = new Button();
            _btnSettings = new Button();
            _btnGotoX = new Button();
            _btnMovePrevious = new Button();
            _btnMoveNext = new Button();
            _btnStatusFolder = new Button();
            _btnStatusDB = new Button();
            _btnStatusDBReactivating = new Button();
            _btnStatusDBActive = new Button();
            _btnStatusFolderActive = new Button();
            _btnStatusFolderReactivating = new Button();
            _lightBoxPanel.SuspendLayout();
            _ctxMenuGoto.SuspendLayout();
            _ctxManuSettings.SuspendLayout();
            _infoPanel.SuspendLayout();
            _tablePosition.SuspendLayout();
            SuspendLayout();
            // 
            // _lightBoxPanel
            // 
            _lightBoxPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _lightBoxPanel.BackColor = SystemColors.ControlLightLight;
            _lightBoxPanel.Controls.Add(_flowLayoutPanel);
            _lightBoxPanel.Location = new Point(3, 3);
            _lightBoxPanel.Name = "_lightBoxPanel";
            _lightBoxPanel.Size = new Size(478, 259);
            _lightBoxPanel.TabIndex = 8;
            // 
            // _flowLayoutPanel
            // 
            _flowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _flowLayoutPanel.BackColor = SystemColors.Window;
            _flowLayoutPanel.CausesValidation = false;
            _flowLayoutPanel.Location = new Point(-3, -3);
            _flowLayoutPanel.Margin = new Padding(0);
            _flowLayoutPanel.Name = "_flowLayoutPanel";
            _flowLayoutPanel.Size = new Size(484, 262);
            _flowLayoutPanel.TabIndex = 0;
            // 
            // _ctxMenuGoto
            // 
            _ctxMenuGoto.Items.AddRange(new ToolStripItem[] { _btnGotoImageNumber, _btnGotoPageNumber });
            _ctxMenuGoto.Name = "_ctxMenuGoto";
            _ctxMenuGoto.Size = new Size(153, 48);
            // 
            // _btnGotoImageNumber
            // 
            _btnGotoImageNumber.Image = Resources.GotoImage;
            _btnGotoImageNumber.Name = "_btnGotoImageNumber";
            _btnGotoImageNumber.Size = new Size(152, 22);
            _btnGotoImageNumber.Text = "Bildnummer";
            _btnGotoImageNumber.Click += BtnGotoImageNumberClick;
            // 
            // _btnGotoPageNumber
            // 
            _btnGotoPageNumber.Image = Resources.GotoPage;
            _btnGotoPageNumber.Name = "_btnGotoPageNumber";
            _btnGotoPageNumber.Size = new Size(152, 22);
            _btnGotoPageNumber.Text = "Seitennummer";
            _btnGotoPageNumber.Click += BtnGotoPageNumberClick;
            // 
            // _ctxManuSettings
            // 
            _ctxManuSettings.Items.AddRange(new ToolStripItem[] { _btnMarkAll, _btnMarkNone, _btnMarkAllVisible, _btnToggleMark, toolStripMenuItem1, bildgrößeToolStripMenuItem });
            _ctxManuSettings.Name = "_ctxManuSettings";
            _ctxManuSettings.Size = new Size(233, 120);
            // 
            // _btnMarkAll
            // 
            _btnMarkAll.Image = Resources.Mark;
            _btnMarkAll.Name = "_btnMarkAll";
            _btnMarkAll.ShortcutKeys = Keys.A | Keys.Control;
            _btnMarkAll.Size = new Size(232, 22);
            _btnMarkAll.Text = "Alle markieren";
            _btnMarkAll.Click += BtnMarkAllClick;
            // 
            // _btnMarkNone
            // 
            _btnMarkNone.Name = "_btnMarkNone";
            _btnMarkNone.ShortcutKeys = Keys.A | Keys.Shift | Keys.Control;
            _btnMarkNone.Size = new Size(232, 22);
            _btnMarkNone.Text = "Keins markieren";
            _btnMarkNone.Click += BtnMarkNoneClick;
            // 
            // _btnMarkAllVisible
            // 
            _btnMarkAllVisible.Name = "_btnMarkAllVisible";
            _btnMarkAllVisible.Size = new Size(232, 22);
            _btnMarkAllVisible.Text = "Sichtbare markieren";
            _btnMarkAllVisible.Click += BtnMarkAllVisibleClick;
            // 
            // _btnToggleMark
            // 
            _btnToggleMark.Name = "_btnToggleMark";
            _btnToggleMark.Size = new Size(232, 22);
            _btnToggleMark.Text = "Markierung umkehren";
            _btnToggleMark.Click += BtnToggleMarkClick;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(229, 6);
            // 
            // bildgrößeToolStripMenuItem
            // 
            bildgrößeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { _btnSmallThumbs, _btnMediumThumbs, _btnLargeThumbs });
            bildgrößeToolStripMenuItem.Image = Resources.Resize;
            bildgrößeToolStripMenuItem.Name = "bildgrößeToolStripMenuItem";
            bildgrößeToolStripMenuItem.Size = new Size(232, 22);
            bildgrößeToolStripMenuItem.Text = "Bildgröße";
            // 
            // _btnSmallThumbs
            // 
            _btnSmallThumbs.Name = "_btnSmallThumbs";
            _btnSmallThumbs.Size = new Size(105, 22);
            _btnSmallThumbs.Text = "klein";
            _btnSmallThumbs.Click += BtnSmallThumbsClick;
            // 
            // _btnMediumThumbs
            // 
            _btnMediumThumbs.Name = "_btnMediumThumbs";
            _btnMediumThumbs.Size = new Size(105, 22);
            _btnMediumThumbs.Text = "mittel";
            _btnMediumThumbs.Click += BtnMediumThumbsClick;
            // 
            // _btnLargeThumbs
            // 
            _btnLargeThumbs.Name = "_btnLargeThumbs";
            _btnLargeThumbs.Size = new Size(105, 22);
            _btnLargeThumbs.Text = "groß";
            _btnLargeThumbs.Click += BtnLargeThumbsClick;
            // 
            // _infoPanel
            // 
            _infoPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _infoPanel.Controls.Add(_btnOpenInClassic);
            _infoPanel.Controls.Add(_btnAccept);
            _infoPanel.Controls.Add(_tablePosition);
            _infoPanel.Controls.Add(_btnMoveLast);
            _infoPanel.Controls.Add(_btnMoveFirst);
            _infoPanel.Controls.Add(_btnSettings);
            _infoPanel.Controls.Add(_btnGotoX);
            _infoPanel.Controls.Add(_btnMovePrevious);
            _infoPanel.Controls.Add(_btnMoveNext);
            _infoPanel.Controls.Add(_btnStatusFolder);
            _infoPanel.Controls.Add(_btnStatusDB);
            _infoPanel.Controls.Add(_btnStatusDBReactivating);
            _infoPanel.Controls.Add(_btnStatusDBActive);
            _infoPanel.Controls.Add(_btnStatusFolderActive);
            _infoPanel.Controls.Add(_btnStatusFolderReactivating);
            _infoPanel.Location = new Point(0, 260);
            _infoPanel.Margin = new Padding(0);
            _infoPanel.Name = "_infoPanel";
            _infoPanel.Size = new Size(484, 31);
            _infoPanel.TabIndex = 0;
            // 
            // _btnOpenInClassic
            // 
            _btnOpenInClassic.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnOpenInClassic.FlatAppearance.BorderSize = 0;
            _btnOpenInClassic.FlatStyle = FlatStyle.Flat;
            _btnOpenInClassic.Image = Resources.LinkProgram_16;
            _btnOpenInClassic.Location = new Point(413, 8);
            _btnOpenInClassic.Name = "_btnOpenInClassic";
            _btnOpenInClassic.Size = new Size(17, 17);
            _btnOpenInClassic.TabIndex = 28;
            _btnOpenInClassic.UseVisualStyleBackColor = true;
            _btnOpenInClassic.Click += BtnOpenInClassicClick;
            // 
            // _btnAccept
            // 
            _btnAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnAccept.FlatAppearance.BorderSize = 0;
            _btnAccept.FlatStyle = FlatStyle.Flat;
            _btnAccept.Image = Resources.AcceptSingle;
            _btnAccept.Location = new Point(96, 8);
            _btnAccept.Name = "_btnAccept";
            _btnAccept.Size = new Size(17, 17);
            _btnAccept.TabIndex = 27;
            _btnAccept.UseVisualStyleBackColor = true;
            _btnAccept.Click += BtnAcceptClick;
            // 
            // _tablePosition
            // 
            _tablePosition.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _tablePosition.AutoSize = true;
            _tablePosition.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _tablePosition.ColumnCount = 8;
            _tablePosition.ColumnStyles.Add(new ColumnStyle());
            _tablePosition.ColumnStyles.Add(new ColumnStyle());
            _tablePosition.ColumnStyles.Add(new ColumnStyle());
            _tablePosition.ColumnStyles.Add(new ColumnStyle());
            _tablePosition.ColumnStyles.Add(new ColumnStyle());
            _tablePosition.ColumnStyles.Add(new ColumnStyle());
            _tablePosition.ColumnStyles.Add(new ColumnStyle());
            _tablePosition.ColumnStyles.Add(new ColumnStyle());
            _tablePosition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _tablePosition.Controls.Add(_lblPage, 0, 0);
            _tablePosition.Controls.Add(_lblCurrentPage, 1, 0);
            _tablePosition.Controls.Add(_lblRow, 2, 0);
            _tablePosition.Controls.Add(_lblCurrentRow, 3, 0);
            _tablePosition.Controls.Add(_lblColumn, 4, 0);
            _tablePosition.Controls.Add(_lblCurrentColumn, 5, 0);
            _tablePosition.Controls.Add(_lblImages, 6, 0);
            _tablePosition.Controls.Add(_lblCountImages, 7, 0);
            _tablePosition.Location = new Point(123, 11);
            _tablePosition.Name = "_tablePosition";
            _tablePosition.RowCount = 1;
            _tablePosition.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tablePosition.Size = new Size(288, 13);
            _tablePosition.TabIndex = 26;
            // 
            // _lblPage
            // 
            _lblPage.AutoSize = true;
            _lblPage.Location = new Point(3, 0);
            _lblPage.Name = "_lblPage";
            _lblPage.Size = new Size(31, 13);
            _lblPage.TabIndex = 0;
            _lblPage.Text = "Seite";
            // 
            // _lblCurrentPage
            // 
            _lblCurrentPage.AutoSize = true;
            _lblCurrentPage.Location = new Point(40, 0);
            _lblCurrentPage.Name = "_lblCurrentPage";
            _lblCurrentPage.Size = new Size(30, 13);
            _lblCurrentPage.TabIndex = 1;
            _lblCurrentPage.Text = "1/99";
            // 
            // _lblRow
            // 
            _lblRow.AutoSize = true;
            _lblRow.Location = new Point(76, 0);
            _lblRow.Name = "_lblRow";
            _lblRow.Size = new Size(30, 13);
            _lblRow.TabIndex = 2;
            _lblRow.Text = "Zeile";
            // 
            // _lblCurrentRow
            // 
            _lblCurrentRow.AutoSize = true;
            _lblCurrentRow.Location = new Point(112, 0);
            _lblCurrentRow.Name = "_lblCurrentRow";
            _lblCurrentRow.Size = new Size(30, 13);
            _lblCurrentRow.TabIndex = 3;
            _lblCurrentRow.Text = "1/99";
            // 
            // _lblColumn
            // 
            _lblColumn.AutoSize = true;
            _lblColumn.Location = new Point(148, 0);
            _lblColumn.Name = "_lblColumn";
            _lblColumn.Size = new Size(37, 13);
            _lblColumn.TabIndex = 4;
            _lblColumn.Text = "Spalte";
            // 
            // _lblCurrentColumn
            // 
            _lblCurrentColumn.AutoSize = true;
            _lblCurrentColumn.Location = new Point(191, 0);
            _lblCurrentColumn.Name = "_lblCurrentColumn";
            _lblCurrentColumn.Size = new Size(24, 13);
            _lblCurrentColumn.TabIndex = 5;
            _lblCurrentColumn.Text = "1/8";
            // 
            // _lblImages
            // 
            _lblImages.AutoSize = true;
            _lblImages.Location = new Point(221, 0);
            _lblImages.Name = "_lblImages";
            _lblImages.Size = new Size(33, 13);
            _lblImages.TabIndex = 6;
            _lblImages.Text = "Bilder";
            // 
            // _lblCountImages
            // 
            _lblCountImages.AutoSize = true;
            _lblCountImages.Location = new Point(260, 0);
            _lblCountImages.Name = "_lblCountImages";
            _lblCountImages.Size = new Size(25, 13);
            _lblCountImages.TabIndex = 7;
            _lblCountImages.Text = "999";
            // 
            // _btnMoveLast
            // 
            _btnMoveLast.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnMoveLast.FlatAppearance.BorderSize = 0;
            _btnMoveLast.FlatStyle = FlatStyle.Flat;
            _btnMoveLast.Image = Resources.MoveLast;
            _btnMoveLast.Location = new Point(72, 8);
            _btnMoveLast.Name = "_btnMoveLast";
            _btnMoveLast.Size = new Size(16, 16);
            _btnMoveLast.TabIndex = 12;
            _btnMoveLast.UseVisualStyleBackColor = true;
            _btnMoveLast.Click += BtnMoveLastClick;
            // 
            // _btnMoveFirst
            // 
            _btnMoveFirst.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnMoveFirst.FlatAppearance.BorderSize = 0;
            _btnMoveFirst.FlatStyle = FlatStyle.Flat;
            _btnMoveFirst.Image = (Image)resources.GetObject("_btnMoveFirst.Image");
            _btnMoveFirst.Location = new Point(8, 8);
            _btnMoveFirst.Name = "_btnMoveFirst";
            _btnMoveFirst.Size = new Size(16, 16);
            _btnMoveFirst.TabIndex = 9;
            _btnMoveFirst.UseVisualStyleBackColor = true;
            _btnMoveFirst.Click += BtnMoveFirstClick;
            // 
            // _btnSettings
            // 
            _btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnSettings.FlatAppearance.BorderSize = 0;
            _btnSettings.FlatStyle = FlatStyle.Flat;
            _btnSettings.Image = Resources.Settings;
            _btnSettings.Location = new Point(454, 8);
            _btnSettings.Name = "_btnSettings";
            _btnSettings.Size = new Size(16, 16);
            _btnSettings.TabIndex = 15;
            _btnSettings.UseVisualStyleBackColor = true;
            _btnSettings.Click += BtnSettingsClick;
            // 
            // _btnGotoX
            // 
            _btnGotoX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnGotoX.FlatAppearance.BorderSize = 0;
            _btnGotoX.FlatStyle = FlatStyle.Flat;
            _btnGotoX.Image = Resources.GotoX;
            _btnGotoX.Location = new Point(40, 8);
            _btnGotoX.Name = "_btnGotoX";
            _btnGotoX.Size = new Size(16, 16);
            _btnGotoX.TabIndex = 18;
            _btnGotoX.UseVisualStyleBackColor = true;
            _btnGotoX.Click += BtnGotoXClick;
            // 
            // _btnMovePrevious
            // 
            _btnMovePrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnMovePrevious.FlatAppearance.BorderSize = 0;
            _btnMovePrevious.FlatStyle = FlatStyle.Flat;
            _btnMovePrevious.Image = Resources.MovePrevious;
            _btnMovePrevious.Location = new Point(24, 8);
            _btnMovePrevious.Name = "_btnMovePrevious";
            _btnMovePrevious.Size = new Size(16, 16);
            _btnMovePrevious.TabIndex = 10;
            _btnMovePrevious.UseVisualStyleBackColor = true;
            _btnMovePrevious.Click += BtnMovePreviousClick;
            // 
            // _btnMoveNext
            // 
            _btnMoveNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnMoveNext.FlatAppearance.BorderSize = 0;
            _btnMoveNext.FlatStyle = FlatStyle.Flat;
            _btnMoveNext.Image = Resources.MoveNext;
            _btnMoveNext.Location = new Point(56, 8);
            _btnMoveNext.Name = "_btnMoveNext";
            _btnMoveNext.Size = new Size(16, 16);
            _btnMoveNext.TabIndex = 11;
            _btnMoveNext.UseVisualStyleBackColor = true;
            _btnMoveNext.Click += BtnMoveNextClick;
            // 
            // _btnStatusFolder
            // 
            _btnStatusFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnStatusFolder.FlatAppearance.BorderSize = 0;
            _btnStatusFolder.FlatStyle = FlatStyle.Flat;
            _btnStatusFolder.Image = (Image)resources.GetObject("_btnStatusFolder.Image");
            _btnStatusFolder.Location = new Point(432, 8);
            _btnStatusFolder.Name = "_btnStatusFolder";
            _btnStatusFolder.Size = new Size(16, 16);
            _btnStatusFolder.TabIndex = 20;
            _btnStatusFolder.UseVisualStyleBackColor = true;
            _btnStatusFolder.Visible = false;
            _btnStatusFolder.Click += HandleQueryOrFolderClicked;
            // 
            // _btnStatusDB
            // 
            _btnStatusDB.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnStatusDB.FlatAppearance.BorderSize = 0;
            _btnStatusDB.FlatStyle = FlatStyle.Flat;
            _btnStatusDB.Image = (Image)resources.GetObject("_btnStatusDB.Image");
            _btnStatusDB.Location = new Point(432, 8);
            _btnStatusDB.Name = "_btnStatusDB";
            _btnStatusDB.Size = new Size(16, 16);
            _btnStatusDB.TabIndex = 25;
            _btnStatusDB.UseVisualStyleBackColor = true;
            _btnStatusDB.Visible = false;
            _btnStatusDB.Click += HandleQueryOrFolderClicked;
            // 
            // _btnStatusDBReactivating
            // 
            _btnStatusDBReactivating.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnStatusDBReactivating.FlatAppearance.BorderSize = 0;
            _btnStatusDBReactivating.FlatStyle = FlatStyle.Flat;
            _btnStatusDBReactivating.Image = Resources.dbactive;
            _btnStatusDBReactivating.Location = new Point(432, 8);
            _btnStatusDBReactivating.Name = "_btnStatusDBReactivating";
            _btnStatusDBReactivating.Size = new Size(16, 16);
            _btnStatusDBReactivating.TabIndex = 24;
            _btnStatusDBReactivating.UseVisualStyleBackColor = true;
            _btnStatusDBReactivating.Visible = false;
            // 
            // _btnStatusDBActive
            // 
            _btnStatusDBActive.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnStatusDBActive.FlatAppearance.BorderSize = 0;
            _btnStatusDBActive.FlatStyle = FlatStyle.Flat;
            _btnStatusDBActive.Image = Resources.dbReading;
            _btnStatusDBActive.Location = new Point(432, 8);
            _btnStatusDBActive.Name = "_btnStatusDBActive";
            _btnStatusDBActive.Size = new Size(16, 16);
            _btnStatusDBActive.TabIndex = 23;
            _btnStatusDBActive.UseVisualStyleBackColor = true;
            _btnStatusDBActive.Visible = false;
            // 
            // _btnStatusFolderActive
            // 
            _btnStatusFolderActive.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnStatusFolderActive.FlatAppearance.BorderSize = 0;
            _btnStatusFolderActive.FlatStyle = FlatStyle.Flat;
            _btnStatusFolderActive.Image = Resources.FolderReading;
            _btnStatusFolderActive.Location = new Point(432, 8);
            _btnStatusFolderActive.Name = "_btnStatusFolderActive";
            _btnStatusFolderActive.Size = new Size(16, 16);
            _btnStatusFolderActive.TabIndex = 22;
            _btnStatusFolderActive.UseVisualStyleBackColor = true;
            _btnStatusFolderActive.Visible = false;
            // 
            // _btnStatusFolderReactivating
            // 
            _btnStatusFolderReactivating.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnStatusFolderReactivating.FlatAppearance.BorderSize = 0;
            _btnStatusFolderReactivating.FlatStyle = FlatStyle.Flat;
            _btnStatusFolderReactivating.Image = Resources.FolderActive;
            _btnStatusFolderReactivating.Location = new Point(432, 8);
            _btnStatusFolderReactivating.Name = "_btnStatusFolderReactivating";
            _btnStatusFolderReactivating.Size = new Size(16, 16);
            _btnStatusFolderReactivating.TabIndex = 21;
            _btnStatusFolderReactivating.UseVisualStyleBackColor = true;
            _btnStatusFolderReactivating.Visible = false;
            // 
            // LightBox
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_infoPanel);
            Controls.Add(_lightBoxPanel);
            DoubleBuffered = true;
            MinimumSize = new Size(456, 216);
            Name = "LightBox";
            Size = new Size(484, 291);
            _lightBoxPanel.ResumeLayout(false);
            _ctxMenuGoto.ResumeLayout(false);
            _ctxManuSettings.ResumeLayout(false);
            _infoPanel.ResumeLayout(false);
            _infoPanel.PerformLayout();
            _tablePosition.ResumeLayout(false);
            _tablePosition.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
