// Stands in for Atalasoft DotImage's viewer controls (Atalasoft.Imaging.WinControls; the commercial library is not
// served): a Windows Forms control that shows an AtalaImage, fitted or at full size, and applies commands to it.
using System;
using System.Drawing;
using System.Windows.Forms;
using Atalasoft.Imaging.Codec;
using Atalasoft.Imaging.ColorManagement;
using Atalasoft.Imaging.ImageProcessing;

namespace Atalasoft.Imaging.WinControls
{
    public enum AutoZoomMode
    {
        None,
        BestFit
    }

    /// <summary>The look of the magnifying glass.</summary>
    public class Magnifier
    {
        public Color BackColor { get; set; } = Color.White;

        public Color BorderColor { get; set; } = Color.Black;

        public Size Size { get; set; } = new Size(100, 100);
    }

    public class ImageViewer : Control
    {
        private AtalaImage _image;
        private AutoZoomMode _autoZoom;
        private bool _centered;

        public ImageViewer()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public AtalaImage Image
        {
            get => _image;
            set
            {
                _image = value;
                Invalidate();
            }
        }

        /// <summary>BestFit scales the image down or up to fit the control; None shows it at full size.</summary>
        public AutoZoomMode AutoZoom
        {
            get => _autoZoom;
            set
            {
                _autoZoom = value;
                Invalidate();
            }
        }

        public bool Centered
        {
            get => _centered;
            set
            {
                _centered = value;
                Invalidate();
            }
        }

        /// <summary>This stand-in always works synchronously: each command has finished when its call returns.</summary>
        public bool Asynchronous { get; set; }

        /// <summary>Colour profiles for display and output; the stand-in shows the pixels as they are.</summary>
        public ColorProfile DisplayProfile { get; set; }

        public ColorProfile OutputProfile { get; set; }

        public Magnifier Magnifier { get; } = new Magnifier();

        /// <summary>The selection rectangle; the stand-in offers no interactive selection.</summary>
        public object Selection { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bitmap = _image?.Bitmap;
            if (bitmap == null)
            {
                return;
            }
            SizeF size = bitmap.Size;
            if (_autoZoom == AutoZoomMode.BestFit)
            {
                var scale = Math.Min((float)ClientSize.Width / size.Width, (float)ClientSize.Height / size.Height);
                size = new SizeF(size.Width * scale, size.Height * scale);
            }
            var location = _centered
                ? new PointF((ClientSize.Width - size.Width) / 2, (ClientSize.Height - size.Height) / 2)
                : PointF.Empty;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            e.Graphics.DrawImage(bitmap, new RectangleF(location, size));
        }
    }

    public class WorkspaceViewer : ImageViewer
    {
        /// <summary>Applies the command to the image and shows the result.</summary>
        public void ApplyCommand(ImageCommand command)
        {
            var result = command.Apply(Image);
            Image?.Dispose();
            Image = result;
        }

        public void Save(string fileName, ImageEncoder encoder)
        {
            Image.Save(fileName, encoder, null);
        }
    }
}
