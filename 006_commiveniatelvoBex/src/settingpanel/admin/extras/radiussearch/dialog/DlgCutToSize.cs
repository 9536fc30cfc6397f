/*
 * Lets the user drag a rectangle over an image loaded from a file and hands it back as a frame in
 * relative coordinates. The file-name constructor loads the bitmap and resizes the form to the
 * image's aspect ratio. A mouse press on the picture box stores the start point. Mouse moves
 * repaint a red rubber band from that point to the cursor. Releasing the button stores the end
 * point and enables OK. Points are kept relative to the picture box size and the image's
 * height/width ratio, and are turned back into pixels on every paint. An earlier frame passed in
 * through the Frame setter is drawn in black beneath the selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.dialog
{
    public partial class DlgCutToSize : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgCutToSize));

        /// <summary>
        /// Last mouse position in picture box pixels; the live end of the red frame while a drag is
        /// running.
        /// </summary>
        private Point _mousePoint;
        /// <summary>
        /// True from a mouse press until the release, or until the cursor leaves the picture box.
        /// </summary>
        private bool _cuttingStarted;
        /// <summary>
        /// True after a completed drag, until the next mouse press clears it; selects which red
        /// frame Paint draws.
        /// </summary>
        private bool _cuttingDone;

        private IRelativePoint _endPoint;
        private IRelativePoint _startPoint;
        private readonly ToolTip _formToolTip = new ToolTip();
        /// <summary>
        /// Frame shown in black for reference; Paint draws it only when it is valid and not full.
        /// </summary>
        private IRelativeFrame _lastFrame = RelativeFrame.Full;

        public DlgCutToSize()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Handlers are attached here and not in the designer file, so a dialog built with the
        /// parameterless constructor has no image, key, load or close handling.
        /// </summary>
        public DlgCutToSize(string fileName)
            : this()
        {
            using (LogManager.GetTracer(Logger))
            {
                Load += OnLoad;
                KeyDown += DlgCutToSizeKeyDown;
                Closed += OnClosed;

                // A Bitmap built from a file keeps that file open until it is disposed, which
                // OnClosed does.
                picDisplay.Image = new Bitmap(fileName);

                //Adjust size of form to fit aspect ratio of image in picBox.
                if (picDisplay.Image.Width > 0 && picDisplay.Image.Height > 0)
                {
                    // The picture box docks to fill the form, so these differences are only the
                    // form's borders and title bar.
                    var borderX = Width - picDisplay.Width;
                    var borderY = Height - picDisplay.Height;

                    double formRatio = (double)picDisplay.Width / picDisplay.Height;
                    double imgRatio = (double)picDisplay.Image.Width / picDisplay.Image.Height;

                    // Only one side shrinks. With the 624x441 box (ratio about 1.415) and a
                    // 1600x900 image (ratio about 1.778), the height becomes (int)(624 / 1.778) =
                    // 351 plus the border. A 800x1000 image (ratio 0.8) instead sets the width to
                    // (int)(441 * 0.8) = 352 plus the border.
                    if (imgRatio > formRatio)
                    {
                        var newHeight = (int)(picDisplay.Width / imgRatio);
                        Height = newHeight + borderY;
                    }
                    else
                    {
                        var newWidth = (int)(picDisplay.Height * imgRatio);
                        Width = newWidth + borderX;
                    }
                }
                // OK stays unavailable until EndCutting completes a drag; the Return key checks
                // the same flag.
                _btnOk.Enabled = false;
            }
        }

        private void OnClosed(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Releases the file opened in the constructor; clearing the property keeps the
                // picture box from painting a disposed image.
                picDisplay.Image.Dispose();
                picDisplay.Image = null;
            }
        }

        private void DlgCutToSizeKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Cancel();
                }

                // Return confirms only once a selection exists, matching the button's enabled
                // state.
                if (e.KeyCode == Keys.Return && _btnOk.Enabled)
                {
                    Ok();
                }
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Text = "ziehen Sie mit gedrueckter linker maustaste das gewuenschte rechteck";
                _formToolTip.SetToolTip(_btnOk, "schneidet_das_bild_gemaess_des_ausgewaehlten_bereiches_zu_" +
                                                "ndieser_zuschnitt_kann_jederzeit_wieder_aufgehoben_werden_");
                _formToolTip.SetToolTip(_btnCancel, "schliesst_den_dialog_ohne_zuschnitt");
                // ShowAlways shows the tips even when the form is not active; AutoPopDelay keeps
                // each tip up for 10000 ms.
                _formToolTip.ShowAlways = true;
                _formToolTip.AutoPopDelay = 10000;
            }
        }

        /// <summary>
        /// The getter returns the current drag, or an empty RelativeFrame if either point is not
        /// valid; the setter only changes the black reference frame and does not preset the
        /// selection.
        /// </summary>
        public IRelativeFrame Frame
        {
            get
            {
                if (!_startPoint.Valid || !_endPoint.Valid)
                {
                    return new RelativeFrame();
                }

                return new RelativeFrame(_startPoint, _endPoint);
            }
            set
            {
                _lastFrame = value;
            }
        }

        /// <summary>
        /// Starts on a press of any mouse button; disabling OK and clearing _cuttingDone drops any
        /// earlier selection.
        /// </summary>
        private void StartCutting(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _cuttingStarted = true;
                _cuttingDone = false;

                _btnOk.Enabled = false;
                _startPoint = ToRelative(e.Location);
                _mousePoint = e.Location;
            }
        }

        private void EndCutting(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // If the cursor left the picture box during the drag, the flag is already cleared,
                // so the release is ignored and OK stays disabled.
                if (_cuttingStarted)
                {
                    _cuttingStarted = false;
                    _cuttingDone = true;

                    _btnOk.Enabled = true;
                    _endPoint = ToRelative(e.Location);
                    _mousePoint = e.Location;
                }
            }
        }

        private void PictureBoxPaint(object sender, PaintEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The black frame is drawn first so the red selection lies on top of it.
                if (_lastFrame != null && _lastFrame.Valid && !_lastFrame.IsFull)
                {
                    DrawFrame(ToAbsolute(_lastFrame.TopLeft), ToAbsolute(_lastFrame.BottomRight), e.Graphics, Color.Black);
                }

                // During a drag the end is the raw cursor pixel; after release both corners come
                // back through ToAbsolute.
                if (_cuttingStarted)
                {
                    DrawFrame(ToAbsolute(_startPoint), _mousePoint, e.Graphics, Color.Red);
                }
                else if (_cuttingDone)
                {
                    DrawFrame(ToAbsolute(_startPoint), ToAbsolute(_endPoint), e.Graphics, Color.Red);
                }
            }
        }

        private void PictureBoxMouseMove(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The position is stored on every move but triggers a repaint only while dragging;
                // Refresh paints at once instead of waiting for invalidation.
                _mousePoint = e.Location;
                if (_cuttingStarted)
                {
                    picDisplay.Refresh();
                }
            }
        }

        private void PictureBoxMouseLeave(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Abandons the drag without storing an end point, so no finished selection
                // remains.
                _cuttingStarted = false;
            }
        }

        private static void DrawFrame(Point p1, Point p2, Graphics graphics, Color color)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Orders the corners so a drag in any direction gives a positive rectangle. For
                // example, p1 (100,80) and p2 (40,120) give top-left (40,80), width 60 and height
                // 40.
                int topLeftX = Math.Min(p1.X, p2.X), topLeftY = Math.Min(p1.Y, p2.Y);
                int width = Math.Abs(p1.X - p2.X), height = Math.Abs(p1.Y - p2.Y);

                var myRectangle = new Rectangle(topLeftX, topLeftY, width, height);
                using (var myPen = new Pen(color, 2f))
                {
                    // Dashes of 2 and gaps of 4 are measured in pen widths; the pen is disposed
                    // after each draw.
                    myPen.DashPattern = new[] { 2.0F, 4.0F };
                    graphics.DrawRectangle(myPen, myRectangle);
                }
            }
        }

        private Point ToAbsolute(IRelativePoint relative)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Height divided by width; for a 1600x900 bitmap PhysicalDimension is in pixels,
                // giving 900/1600 = 0.5625. ToRelative uses the same ratio, so the two conversions
                // stay consistent.
                double imageAspect = (double)picDisplay.Image.PhysicalDimension.Height / picDisplay.Image.PhysicalDimension.Width;
                return relative.ToAbsolute(picDisplay.Size, imageAspect);
            }
        }

        private RelativePoint ToRelative(Point point)
        {
            using (LogManager.GetTracer(Logger))
            {
                double imageAspect = (double)picDisplay.Image.PhysicalDimension.Height / picDisplay.Image.PhysicalDimension.Width;
                return new RelativePoint(point, picDisplay.Size, imageAspect);
            }
        }

        private void Ok()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The result is set before closing so the caller's ShowDialog returns it.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Cancel()
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Ok();
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Cancel();
            }
        }
    }
}
