using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.video
{
    [Description("Slider control with selection range")]
    public class SelectionRangeSlider : UserControl
    {
        #region MoveMode

        /// <summary>
        /// MoveMode
        /// </summary>
        public int MoveMode
        {
            get { return _moveMode; }
            set
            {
                // Values outside 1..4 are ignored, so the previous mode is kept. 1 drags the
                // value, 2 the selection minimum, 3 the selection maximum, and 4 the nearer
                // selection edge.
                if (value >= 1 && value <= 4)
                {
                    _moveMode = value;
                }
            }
        }

        /// <summary>
        /// Internal move mode
        /// </summary>
        private int _moveMode = 1;

        /// <summary>
        /// Values of MoveMode
        /// </summary>
        public enum MoveEnum { Nothing = 1, CornerMinimum = 2, CornerMaximum = 3, BothCorners = 4 }

        /// <summary>
        /// Internal move mode
        /// </summary>
        private MovingMode _movingMode;

        /// <summary>
        /// Internal move mode
        /// </summary>
        private enum MovingMode
        {
            MovingValue = 0,
            MovingMin = 1,
            MovingMax = 2
        };

        #endregion


        #region Properties

        /// <summary>
        /// Minimum value of the slider
        /// </summary>
        private int _minimum;

        /// <summary>
        /// Maximum value of the slider
        /// </summary>
        private int _maximum = 100;

        /// <summary>
        /// Maximum value of the selection range
        /// </summary>
        private int _selectedMaximum = 100;

        /// <summary>
        /// Minimum value of the selection range
        /// </summary>
        private int _selectedMinimum;

        /// <summary>
        /// Current value of the slider
        /// </summary>
        private int _value;

        /// <summary>
        /// Minimum value of the slider
        /// </summary>
        [Description("Minimum value of the slider")]
        public int Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Maximum value of the slider
        /// </summary>
        [Description("Maximum value of the slider")]
        public int Maximum
        {
            get
            {
                return this._maximum;
            }

            set
            {
                // Setting Maximum resets the whole state. The selection spans the full range, and
                // Minimum, SelectedMinimum and Value go to 0 without raising ValueChanged or
                // SelectionChanged. Set Maximum before the other values.
                _maximum = _selectedMaximum = value;
                _minimum = _selectedMinimum = _value = 0;
                Invalidate();
            }
        }

        /// <summary>
        /// Minimum value of the selection range
        /// </summary>
        [Description("Minimum value of the selection range")]
        public int SelectedMinimum
        {
            get { return _selectedMinimum; }
            set
            {
                // The new value is not clamped to the range or checked against SelectedMaximum.
                // The argument true tells handlers the minimum edge moved.
                _selectedMinimum = value;
                if (SelectionChanged != null)
                {
                    if (SelectionChanged != null) SelectionChanged(true);
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Maximum value of the selection range
        /// </summary>
        [Description("Maximum value of the selection range")]
        public int SelectedMaximum
        {
            get { return _selectedMaximum; }
            set
            {
                // The new value is not clamped. The argument false tells handlers the maximum edge
                // moved.
                _selectedMaximum = value;
                if (SelectionChanged != null)
                {
                    if (SelectionChanged != null) SelectionChanged(false);
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Fired when SelectedMinimum or SelectedMaximum changes
        /// </summary>
        [Description("Fired when SelectedMinimum or SelectedMaximum changes")]
        public event SelectionChangedDelegate SelectionChanged;

        public delegate void SelectionChangedDelegate(bool minimumChanged);

        /// <summary>
        /// Current value
        /// </summary>
        [Description("Current value")]
        public int Value
        {
            get { return _value; }
            set
            {
                // ValueChanged is raised on every set, even when the value is the same. The event
                // args are null.
                _value = value;

                if (ValueChanged != null) ValueChanged(this, null);
                Invalidate();
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Use this constructor
        /// </summary>
        public SelectionRangeSlider()
        {
            InitializeComponent();

            // AllPaintingInWmPaint together with OptimizedDoubleBuffer avoids flicker while
            // dragging redraws on every mouse move.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            Paint += SelectionRangeSliderPaint;

            MouseDown += SelectionRangeSliderMouseDown;
            MouseMove += SelectionRangeSliderMouseMove;

            Resize += SelectionRangeSliderResize;
        }

        private void SelectionRangeSliderResize(object sender, EventArgs e)
        {
            // Pixel positions depend on Width, so the control must repaint after a resize.
            Invalidate();
        }

        /// <summary>
        /// Reset the selection range to the full width
        /// </summary>
        public void ResetSelection()
        {
            // This raises SelectionChanged(true) only, even though both edges may have changed.
            _selectedMinimum = _minimum;
            _selectedMaximum = _maximum;

            if (SelectionChanged != null)
            {
                if (SelectionChanged != null)
                {
                    SelectionChanged(true);
                }
            }

            Invalidate();
        }

        /// <summary>
        /// The ValueChanged event
        /// </summary>
        [Description("Fired when Value changes")]
        public event EventHandler ValueChanged;

        #endregion


        #region Private Events

        #region Painting

        /// <summary>
        /// Paint the control
        /// </summary>
        private void SelectionRangeSliderPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.LightSalmon, ClientRectangle);
            if (Maximum == Minimum)
                return;

            // Selection x and width scale value offsets to pixels with integer math. With Minimum
            // 0, Maximum 200, Width 100 and selection 50..150, the rectangle is x 25, width 50.
            // Maximum equal to Minimum paints only the background.
            var vrSelectionRange = new Rectangle(
                (_selectedMinimum - Minimum) * Width / (Maximum - Minimum), 0,
                (_selectedMaximum - _selectedMinimum) * Width / (Maximum - Minimum), Height);

            e.Graphics.FillRectangle(Brushes.Lavender, vrSelectionRange);

            // Same scaling as the selection. A Value of 100 on a 0..200 range at Width 100 puts
            // the marker at x 50.
            int valueX = (Value - Minimum) * Width / (Maximum - Minimum);
            int yTop = 5;
            int yBottom = Height - 5;

            var pointTop = new Point(valueX, yTop);
            var pointBottom = new Point(valueX, yBottom);
            using (var valuePen = new Pen(Enabled ? Color.Tomato : Color.LightGray, 8.0F))
            {
                e.Graphics.DrawLine(valuePen, pointBottom, pointTop);
            }
        }

        #endregion

        #region MouseDown

        private void SelectionRangeSliderMouseDown(object sender, MouseEventArgs e)
        {
            // This maps the pixel back to a value and truncates. On a 0..200 range at Width 100,
            // e.X 37 gives 74.
            int realValue = Minimum + e.X * (Maximum - Minimum) / Width;

            int minimumSelectionDelta = Math.Abs(realValue - SelectedMinimum);
            int maximumSelectionDelta = Math.Abs(realValue - SelectedMaximum);
            // This is the smallest distance from the click to either selection edge. Mode 4 only
            // compares it with the distance to the minimum edge.
            int dynamicMinimumSelectionDelta = Math.Min(minimumSelectionDelta, maximumSelectionDelta);


            switch (_moveMode)
            {
                case 1:
                    _movingMode = MovingMode.MovingValue;
                    break;
                case 2:
                    _movingMode = MovingMode.MovingMin;
                    break;
                case 3:
                    _movingMode = MovingMode.MovingMax;
                    break;
                // In mode 4, the minimum edge is dragged when it is at least as close as the
                // maximum edge. Otherwise the maximum edge is dragged; the value marker is not
                // considered.
                case 4:
                    _movingMode = (dynamicMinimumSelectionDelta == minimumSelectionDelta)
                        ? MovingMode.MovingMin
                        : MovingMode.MovingMax;
                    break;
            }

            // Replaying the press as a move applies the new position on the click itself, before
            // any drag.
            SelectionRangeSliderMouseMove(sender, e);
        }

        #endregion

        #region MouseMove

        private void SelectionRangeSliderMouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag changes anything. Other buttons still pick the moving mode
            // on MouseDown.
            if (e.Button != MouseButtons.Left)
                return;

            int realValue = Minimum + e.X * (Maximum - Minimum) / Width;

            // This drops drags outside the client area. A negative e.X, or e.X beyond Width, maps
            // outside Minimum..Maximum.
            if (realValue < Minimum || realValue > Maximum)
                return;

            switch (_movingMode)
            {
                case MovingMode.MovingValue:
                    Value = realValue;
                    break;

                case MovingMode.MovingMin:
                    SelectedMinimum = realValue;
                    break;

                case MovingMode.MovingMax:
                    SelectedMaximum = realValue;
                    break;
            }
        }

        #endregion

        #endregion

        #region Protected Methods

        /// <summary>
        /// Inheriting from UserControl
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Component declarations
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Designer initialization
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // SelectionRangeSlider
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SelectionRangeSlider";
            this.Size = new System.Drawing.Size(200, 10);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
