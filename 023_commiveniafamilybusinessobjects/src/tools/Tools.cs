using System;
using System.Drawing;
using System.Globalization;
using com.mivenia.family.businessobjects.interfaces;

// ReSharper disable once CheckNamespace
namespace com.mivenia.family.businessobjects.tools
{
    // <summary>
    /// Ein Bilderhalter, der die Bilder aus einfachen Beschreibungen (z.B. aus der DB) erzeugen kann und nach außen
    /// dann in der gewünschten Form ausliefert
    /// </summary>
    public class PictureOrigin
    {
        /// erzeugt einen leere Beschreibungsklasse
        public PictureOrigin()
        {
            // The parameterless instance still gets a full frame so that Describe never
            // dereferences a null frame.
            Frame = RelativeFrame.Full;
        }

        /// <remarks>Erzeugt einen neuen Picture-Origin aus einer Beschreibung der Form Dateiname#Rahmen#Winkel#Größe.
        /// Fehlende oder leere Teile ergeben den Vollrahmen, den Winkel 0 und ein großes Bild.
        /// </remarks>
        /// <param name="description">Beschreibung (z.B. aus der DB)</param>
        public PictureOrigin(string description)
        {
            // Split keeps empty entries, so "a.jpg##90" still yields three parts and the empty
            // frame part falls back to the full frame; a null description throws here.
            var parts = description.Split('#');
            FileName = parts[0];
            Frame = parts.Length > 1 && !String.IsNullOrEmpty(parts[1]) ? new RelativeFrame(parts[1]) : RelativeFrame.Full;
            // int.Parse uses the current culture and throws on a non-numeric angle; no range check
            // is made, so any integer is accepted.
            RotationAngle = parts.Length > 2 && !String.IsNullOrEmpty(parts[2]) ?  int.Parse(parts[2]) : 0;
            // Only the exact text "SMALL" counts as downsized; "LARGE", any other text or a
            // missing fourth part all give false.
            Downsized = parts.Length > 3 && (!String.IsNullOrEmpty(parts[3]) && parts[3] == "SMALL");
        }

        /// <summary>
        /// Dateiname zum vorhandenen Bild
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Relativer Ausschnitt des Bildes
        /// </summary>
        public IRelativeFrame Frame { get; set; }

        /// <summary>
        /// Rotationswinkel (0..90..180..270)
        /// </summary>
        public int RotationAngle { get; set; }
        
        /// <summary>
        /// Angabe, ob Bild in klein oder in groß
        /// </summary>
        public bool Downsized { get; set; }

        /// <value>Eine Beschreibung: es wird immer der Status für das Bild berücksichtigt (klein / groß),
        /// die Drehung immer mit aufgenommen und der Rahmen bleibt leer, wenn er der Vollbildfall ist.</value>
        /// <returns>pauschale Beschreibung des Zustands, die zusammengesetzt in der DB landet</returns>
        public string Describe
        {
            // The frame is written as an empty part when it is full, so a round trip through the
            // description constructor restores it as RelativeFrame.Full. Example:
            // "a.jpg##90#SMALL".
            get { return string.Join("#", FileName, Frame.Description, RotationAngle.ToString(CultureInfo.InvariantCulture), Downsized ? "SMALL" : "LARGE"); }
        }
    }

    /// <summary>
    /// Rectangle given by two relative corners, each in 0..1 of the picture; TopLeft always holds
    /// the smaller coordinates when built from points.
    /// </summary>
    public class RelativeFrame : IRelativeFrame
    {
        /// <summary>
        /// Comparison slack for IsFull, so values like 0.999999 read back from text still count as
        /// the full frame.
        /// </summary>
        private const double Tolerance = 0.00001;
        private readonly bool _valid;
        private readonly IRelativePoint _topLeft;
        private readonly IRelativePoint _bottomRight;

        /// <summary>
        /// leere Instanz
        /// </summary>
        public RelativeFrame()
        {
            _valid = false;
        }

        /// <summary>
        /// Instanz aus zwei Punktinformationen (normalerweise in einem Bild aufgenommen, sodass das Maximum der relativen
        /// Werte immer <= 1 ist).
        /// Die Reihenfolge der Ecken ist nicht relevant. Es wird für TopLeft das Minimum von beiden relativen Position bestimmt,
        /// für BottomRight das Maximum. Dies ist dann wieder eine Maximumsbildung usw.
        /// </summary>
        /// <param name="p1">erste Ecke</param>
        /// <param name="p2">gegenüberliegende Ecke</param>
        public RelativeFrame(IRelativePoint p1, IRelativePoint p2)
        {
            // With an invalid corner the frame stays invalid and both corners stay null, so
            // IsFull, Description and ToRectangle would throw on such a frame.
            if (!p1.Valid || !p2.Valid)
            {
                return;
            }
            // Taking min and max per axis makes corner order irrelevant: (0.8;0.2) and (0.1;0.6)
            // give TopLeft (0.1;0.2) and BottomRight (0.8;0.6).
            var minY = Math.Min(p1.RelativeY, p2.RelativeY);
            var minX = Math.Min(p1.RelativeX, p2.RelativeX);
            var maxY = Math.Max(p1.RelativeY, p2.RelativeY);
            var maxX = Math.Max(p1.RelativeX, p2.RelativeX);
            _topLeft = new RelativePoint(minX, minY);
            _bottomRight = new RelativePoint(maxX, maxY);
            _valid = _topLeft.Valid && _bottomRight.Valid;
        }

        /// <summary>
        /// Instanz aus einer Textbeschreibung (aus der DB)
        /// </summary>
        /// <param name="description">Beschreibung (x-Koord;y-Koord - x-Koord;y-Koord)</param>
        public RelativeFrame(string description)
        {
            // An empty description means the full frame, matching Description, which writes the
            // full frame as an empty string.
            if (string.IsNullOrEmpty(description))
            {
                _valid = true;
            _topLeft = new RelativePoint(0, 0);
            _bottomRight = new RelativePoint(1, 1);
            return;
            }
            var parts = description.Split('-');
            // Text without "-" leaves the frame invalid with null corners.
            if (parts.Length <= 1)
            {
                return;
            }
            // The frame is marked valid before the corners are parsed, and parts[0] is taken as
            // TopLeft as written, without reordering.
            _valid = true;
            _topLeft = new RelativePoint(parts[0]);
            _bottomRight = new RelativePoint(parts[1]);
        }

        /// <value>Rahmenfläche, die die komplette Fläche darstellt</value>
        public static IRelativeFrame Full { get { return new RelativeFrame(new RelativePoint(0, 0), new RelativePoint(1, 1)); } }

        /// <value>Wert ist wahr, wenn das Aufbauen der Instanz geklappt hat.</value>
        public bool Valid { get { return _valid; } }

        /// <value>Wert ist wahr, wenn der aktuelle Rahmen die Vollfläche darstellt.</value>
        public bool IsFull
        {
            get
            {
                return Math.Abs(_topLeft.RelativeX) < Tolerance && Math.Abs(_topLeft.RelativeY) < Tolerance
                    && Math.Abs(_bottomRight.RelativeX - 1) < Tolerance && Math.Abs(_bottomRight.RelativeY - 1) < Tolerance;
            }
        }

        /// <value>Gibt eine Textbeschreibung des aktuellen Zustands. Ist es der Vollzustand, wird ein Leerstring zurück geliefert
        /// statt "0;0-1;1" </value>
        public string Description { get { return IsFull ? string.Empty : string.Join("-", _topLeft.Description, _bottomRight.Description); } }

        /// <value>Linker oberer Punkt</value>
        public IRelativePoint TopLeft { get { return _topLeft; } }

        /// <value>Rechter unterer Punkt</value>
        public IRelativePoint BottomRight { get { return _bottomRight; } }

        /// <summary>
        /// Liefert ein Rechteck, dessen Koordinaten in der Größe responsiv aufgebaut sind.
        /// </summary>
        /// <param name="scaleTo">Vorgabe einer Größe</param>
        /// <returns>gesuchtes Rechteck</returns>
        public Rectangle ToRectangle(Size scaleTo)
        {
            // Width and height are truncated separately from the origin, so the rectangle may be
            // up to one pixel smaller than the scaled span. Example: (0.25;0.5)-(0.75;1) on
            // 200x100 gives x 50, y 50, width 100, height 50.
            return new Rectangle(new Point((int) (_topLeft.RelativeX*scaleTo.Width), (int) (_topLeft.RelativeY*scaleTo.Height)),
                new Size((int)((_bottomRight.RelativeX - _topLeft.RelativeX ) * scaleTo.Width), (int)((_bottomRight.RelativeY - _topLeft.RelativeY ) * scaleTo.Height)));
        }
    }

    /// <summary>
    /// Darstellung eines relativen Punktes - die Werte liegen typischerweise zwischen 0 und 1, je nachdem, ob das Ausgangsbild
    /// breiter oder höher als 1 is, wird dann der andere Wert mit dem Verhältnis skaliert, die Aussage aber ist immer die gleiche.
    /// Relativ zu einem Bildpunkt hat der Punkt nämlich immer die gleiche Position.
    /// </summary>
    public class RelativePoint : IRelativePoint
    {
        private readonly bool _valid;
        private readonly double _relativeX;
        private readonly double _relativeY;

        /// <summary>
        /// erzeugt einen ungültigen Punkt
        /// </summary>
        public RelativePoint()
        {
            _valid = false;
        }

        /// <param name="relativeX">Beschreibt die relative Position des Punktes auf der X-Achse virtuellen Achse</param>
        /// <param name="relativeY">Beschreibt die relative Position des Punktes auf der Y-Achse der virtuellen Achse</param>
        /// <summary>Erzeugt einen relativen Punkt, der von der Ansicht auf eine bestimmte Bildgröße skaliert
        /// werden kann. Er muss aber nicht zwangsweise relativ zu einer eigentlichen Pixelkoordinate im Bild sein.
        /// </summary>
        public RelativePoint(double relativeX, double relativeY)
        {
            // Coordinates outside 0..1 leave the point invalid at (0;0) instead of clamping.
            if (relativeX < 0 || relativeX > 1)
            {
                return;
            }
            if (relativeY < 0 || relativeY > 1)
            {
                return;
            }
            _valid = true;
            _relativeX = relativeX;
            _relativeY = relativeY;
        }

        /// <summary>
        /// erzeugt einen relativen Punkt aus einer Beschreibung
        /// </summary>
        /// <param name="description">Beschreibung z.B. aus einer DB-Struktur</param>
        public RelativePoint(string description)
        {
            if (string.IsNullOrEmpty(description))
            {
                return;
            }
            // The text form is "x;y" as written by Description; double.Parse uses the current
            // culture, so the decimal separator must match the one used when writing.
            var parts = description.Split(';');
            if (parts.Length <= 1)
            {
                return;
            }
            // Valid is set without range-checking the parsed values, unlike the numeric
            // constructor.
            _valid = true;
            _relativeX = double.Parse(parts[0]);
            _relativeY = double.Parse(parts[1]);
        }

        /// <summary>
        /// erzeugt einen relativen Punkt aus einem Bildpunkt, der technisch also auch nur relativ gesehen werden kann,
        /// wenn ich ihn lokalisieren will.
        /// </summary>
        /// <param name="point">ein Bildpunkt</param>
        /// <param name="size">dessen Größe</param>
        /// <param name="imageRatio">das Breitenverhältnis (also Breite / Höhe) des Bildes</param>
        public RelativePoint(Point point, Size size, double imageRatio)
        {
            if (imageRatio <= 0)
            {
                return;
            }
            if (size.Height <= 0)
            {
                return;
            }
            if (size.Width <= 0)
            {
                return;
            }
            double x;
            double y;
            // sizeRatio is height/width of the view, compared with the image's width/height ratio
            // to pick which axis the image fills.
            double sizeRatio = ((double)size.Height) / size.Width;
            if (imageRatio > sizeRatio)
            {
                // The image fills the full view height and is centered horizontally; x is mapped
                // around the center 0.5. Example: 200x100 view, ratio 1: point x 100 gives 0.5, x
                // 50 gives 0.
                x = 0.5 + point.X * imageRatio / size.Height - 0.5 * size.Width * imageRatio / size.Height;
                y = ((double) point.Y) / size.Height;
            }
            else
            {
                x = ((double) point.X) / size.Width;
                // The image fills the full view width and is centered vertically; y is mapped
                // around the center 0.5.
                y = 0.5 + point.Y / (imageRatio * size.Width) - 0.5 * size.Height / (imageRatio * size.Width);
            }
            // Clicks outside the image area are clamped to its border rather than making the point
            // invalid.
            if (x < 0)
            {
                x = 0;
            }
            if (x > 1)
            {
                x = 1;
            }
            if (y < 0)
            {
                y = 0;
            }
            if (y > 1)
            {
                y = 1;
            }
            _valid = true;
            _relativeX = x;
            _relativeY = y;
        }

        /// <value>Beschreibung, ob die Instanz in Ordnung ist - kommt das falsche (z.B. außerhalb des Bereichs 0 bis 1) raus,
        /// dann ist der Punkt nicht valid, was dann Kernfunktionalität nach sich ziehen muss.</value>
        public bool Valid { get { return _valid; } }

        /// <value>Gibt die aktuelle Beschreibung zurück</value>
        public string Description
        {
            // The doubles are written in fixed-point form with the current culture, which must
            // match the culture used when parsing; an exponent's minus would split the frame text.
            get { return string.Join(";", _relativeX.ToString("0.###############"), _relativeY.ToString("0.###############")); }
        }

        /// <value>Relative x-Koordinate</value>
        public double RelativeX
        {
            get { return _relativeX; }
        }

        /// <value>Relative y-Koordinate</value>
        public double RelativeY
        {
            get { return _relativeY; }
        }

        /// <summary>
        /// Liefert die absolute Position, z.B. in einem Bild relativ dieser relativen Position
        /// </summary>
        /// <param name="size">Bildgröße</param>
        /// <param name="imageRatio">Breitenverhältnis (Breite/Höhe) des Bildes</param>
        /// <returns>absolute Position</returns>
        public Point ToAbsolute(Size size, double imageRatio)
        {
            var result = Point.Empty;
            if (!_valid)
            {
                return result;
            }
            // Inverse of the Point/Size/ratio constructor: the same ratio test selects the axis,
            // and the offset centers the image in the view; a zero width gives an infinite ratio
            // here.
            double sizeRatio = ((double)size.Height) / size.Width;
            if (imageRatio > sizeRatio)
            {
                result.X = (int) (size.Height / imageRatio * (_relativeX - 0.5) + 0.5 * size.Width);
                result.Y = (int) (_relativeY * size.Height);
            }
            else
            {
                result.X = (int) (_relativeX * size.Width);
                result.Y = (int) (imageRatio * size.Width * (_relativeY - 0.5) + 0.5 * size.Height);
            }
            return result;
        }
    }

}
