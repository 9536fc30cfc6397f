/*
 * Picture box that draws a centred text label along its bottom edge and shows a disabled-style
 * image while disabled. Outside design mode, the first paint or enabled change that finds an Image
 * set captures it, together with a copy made by ToDisabledStyle. Later toggles reuse that cached
 * pair, and both images are disposed when the control is disposed at run time.
 */
namespace com.mivenia.framework.common.ui
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Windows.Forms;

    [ProvideProperty("Label", typeof (string))]
    public class XPictureBox : PictureBox
    {
        private Image _enabledImage;

        private Image _disabledImage;

        public string Label { get; set; }

        public XPictureBox()
        {
            Paint += XPictureBoxOnPaint;
        }

        private void XPictureBoxOnPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            var labelSize = e.Graphics.MeasureString(Label, Font);
            var start = new PointF();
            // Width / 2 is integer division before the float subtraction; e.g. Width 101 and a
            // text width of 40 gives X = 50 - 20 = 30. Y puts the text's bottom 2 pixels above the
            // lower edge.
            start.X = (this.Width/2 - (labelSize.Width/2));
            start.Y = (this.Height - labelSize.Height - 2);

            e.Graphics.DrawString(Label, Font, Brushes.Black, start);

            if (DesignMode)
            {
                return;
            }

            if (_enabledImage == null && Image != null)
            {
                _enabledImage = Image;

                _disabledImage = Image.ToDisabledStyle();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (DesignMode)
            {
                return;
            }

            // If no image was captured by a paint yet, the current Image is captured here first.
            if (_enabledImage == null && Image != null)
            {
                _enabledImage = Image;

                _disabledImage = Image.ToDisabledStyle();
            }

            // Once captured, the cached pair is reused, so a later change of Image is not picked
            // up here.
            Image = Enabled ? _enabledImage : _disabledImage;
        }

        protected override void Dispose(bool disposing)
        {
            if (DesignMode)
            {
                return;
            }

            if (disposing)
            {
                if (_enabledImage != null)
                {
                    _enabledImage.Dispose();
                }

                if (_disabledImage != null)
                {
                    _disabledImage.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
