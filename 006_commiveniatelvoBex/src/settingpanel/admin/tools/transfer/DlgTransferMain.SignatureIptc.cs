/*
 * Prepares images for sending from the transfer dialog. It picks an encoder per image type,
 * computes sizes that keep the aspect ratio, loads a file into a viewer, draws a configured
 * signature onto the viewer's image, and writes IPTC fields into a copy of a source image. Every
 * signature setting (type, text, colour, grid position, background, font, size, offsets) is read
 * from Core.CfgGet* keyed by User, AppName and CompName on each access. The colour getters share
 * the _red, _green and _blue fields that GetColors fills. TransferIptcData branches on
 * _currentImageType: JPEG markers are rewritten, TIFF tags are merged into the first directory,
 * and other types are re-encoded. The last region reloads mail and FTP values from the "Transfer"
 * configuration section.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Atalasoft.Imaging;
using Atalasoft.Imaging.Codec;
using Atalasoft.Imaging.Codec.Tiff;
using Atalasoft.Imaging.WinControls;
using Atalasoft.Imaging.Drawing;
using Atalasoft.Imaging.Metadata;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
	public partial class DlgTransferMain : SettingPanelBase
	{
        #region Zum Versenden benötigte Funktionen

        /// <summary>
        /// Returns a newly constructed encoder for the given type, so each caller gets its own
        /// instance. Only the Jpeg case passes 100 to the JpegEncoder constructor; any type not
        /// listed falls to the default branch, which builds a JpegEncoder with its parameterless
        /// constructor instead.
        /// </summary>
        private static ImageEncoder GetEncoder(ImageType t)
        {
            using (LogManager.GetTracer(Logger))
            {
                ImageEncoder encoder;
                switch (t)
                {
                    case ImageType.Jpeg:
                        Logger.Debug("verwende JpegEncoder(100)");
                        encoder = new JpegEncoder(100);
                        break;
                    case ImageType.Png:
                        Logger.Debug("verwende PngEncoder");
                        encoder = new PngEncoder();
                        break;
                    case ImageType.Tiff:
                        Logger.Debug("verwende TiffEncoder");
                        encoder = new TiffEncoder();
                        break;
                    case ImageType.Pcx:
                        Logger.Debug("verwende PcxEncoder");
                        encoder = new PcxEncoder();
                        break;
                    case ImageType.Tga:
                        Logger.Debug("verwende TgaEncoder");
                        encoder = new TgaEncoder();
                        break;
                    case ImageType.Bmp:
                        Logger.Debug("verwende BmpEncoder");
                        encoder = new BmpEncoder();
                        break;
                    case ImageType.Wmf:
                        Logger.Debug("verwende WmfEncoder");
                        encoder = new WmfEncoder();
                        break;
                    case ImageType.Emf:
                        Logger.Debug("verwende EmfEncoder");
                        encoder = new EmfEncoder();
                        break;
                    case ImageType.Psd:
                        Logger.Debug("verwende PsdEncoder");
                        encoder = new PsdEncoder();
                        break;
                    case ImageType.Wbmp:
                        Logger.Debug("verwende WbmpEncoder");
                        encoder = new WbmpEncoder();
                        break;
                    case ImageType.Gif:
                        Logger.Debug("verwende GifEncoder");
                        encoder = new GifEncoder();
                        break;
                    case ImageType.Tla:
                        Logger.Debug("verwende TlaEncoder");
                        encoder = new TlaEncoder();
                        break;
                    default:
                        Logger.Debug("verwende JpegEncoder");
                        encoder = new JpegEncoder();
                        break;
                }
                Assert.AssertNotNull(encoder, "Encoder darf nicht null sein");
                return encoder;
            }
        }

        // Errechnet die neue Größe deren Proportionen denen der alten entsprechen
        private static Size Resample(int newX, int newY, int curX, int curY)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A zero target dimension means "derive it from the other one". Both zero leaves
                // nothing to scale to, so that case throws.
                if (newX == 0 && newY == 0)
                {
                    throw new Exception("Neue Breite und Höhe sind 0");
                }

                // Both current dimensions must be non-zero, because the ratio divides by curY and
                // the later branches divide by the ratio.
                if (curX == 0)
                {
                    throw new Exception("Aktuelle Breite ist 0");
                }

                if (curY == 0)
                {
                    throw new Exception("Aktuelle Höhe ist 0");
                }

                // Width over height, e.g. 4000x3000 gives 1.333.
                double aspectRatio = (double)curX / curY;

                if (newX == 0)
                {
                    // Only a height was given: 600 with ratio 1.333 gives width 800, so the result
                    // is 800x600. The cast truncates fractional pixels.
                    return new Size((int)(newY * aspectRatio), newY);
                }

                if (newY == 0)
                {
                    // Only a width was given: 1000 with ratio 1.333 gives height 750.
                    return new Size(newX, (int)(newX / aspectRatio));
                }

                // First tries to fill the full target width. Despite the names, scaleX holds the
                // resulting height and scaleY the width, which is why Size is built as (scaleY,
                // scaleX). For 4000x3000 into 800x800: height 600 and width 800 both fit, giving
                // 800x600.
                double scaleX = (double)newX / aspectRatio;
                double scaleY = scaleX * aspectRatio;

                if (scaleX <= newY && scaleY <= newX)
                {
                    return new Size((int)scaleY, (int)scaleX);
                }

                // The width-first fit was too tall, so this fits to the target height instead. For
                // 4000x3000 into 800x500: the first attempt gives height 600, which exceeds 500.
                // Here width = 500 * 1.333 = 666.67 and height = 500, so the result is 666x500
                // after truncation.
                scaleY = newY * aspectRatio;
                scaleX = scaleY / aspectRatio;

                return new Size((int)scaleY, (int)scaleX);
            }
        }

        /// <summary>
        /// Liest das angegebene Bild in den gewünschten Viewer
        /// </summary>
        /// <param name="viewer"></param>
        /// <param name="pathImage"></param>
        /// <returns>Image gültig</returns>
        private static bool ReadImage(ImageViewer viewer, string pathImage)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // The viewer is cleared before anything is opened, so every failure path
                    // leaves it without an image and the method returns false.
                    viewer.Image = null;

                    using (FileStream input = new FileStream(pathImage, FileMode.Open, FileAccess.Read))
                    {
                        ImageDecoder decoder;

                        try
                        {
                            // Picks a decoder from the stream content. If detection throws,
                            // RawDecoder is used as the fallback.
                            decoder = RegisteredDecoders.GetDecoder(input);
                        }
                        catch
                        {
                            decoder = new RawDecoder();
                        }

                        // Detection may have read from the stream, so it is rewound before the
                        // actual decode.
                        input.Position = 0;

                        try
                        {
                            // True is returned only after a successful decode. Returning from
                            // inside the using block still closes the file stream.
                            viewer.Image = decoder.Read(input, null);
                            return true;
                        }
                        catch (Exception ex)
                        {
                            // A decode failure is logged as a warning and falls through to return
                            // false.
                            viewer.Image = null;
                            Logger.Warn("Problem beim Zugriff auf die Datei " + pathImage + " :" + ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This catch covers failures outside decoding, such as the file being missing
                    // or unopenable. Those also end in false.
                    viewer.Image = null;
                    Logger.Warn("Problem beim Zugriff auf die Datei " + pathImage + " :" + ex.Message);
                }

                return false;
            }
        }

        #endregion

        #region Signatur
        /// <summary>
        /// Each flag is checked in turn and a later match overwrites an earlier one, so
        /// "kombination" beats "autor", which beats "text". With no flag set the result is an empty
        /// string, which AnnotateImage handles through its default branch, the same path as
        /// "kombination".
        /// </summary>
        private string SignaturTyp
        {
            get
            {
                string typ = "";

                if (Core.CfgGetBool(User, AppName, CompName, "_rdTextDerSignatur")) typ = "text";
                if (Core.CfgGetBool(User, AppName, CompName, "_rdBildautorVerwenden")) typ = "autor";
                if (Core.CfgGetBool(User, AppName, CompName, "_rdKombinationAusTextUndBildautor")) typ = "kombination";

                return typ;
            }
        }

        private string SignaturText
        {
            get
            {
                // Read from configuration on every access; nothing is cached.
                return (Core.CfgGetString(User, AppName, CompName, "_txtTextDerSignatur"));
            }
        }

        /// <summary>
        /// Farben holen.
        /// </summary>
        private void GetColors()
        {
            // The eight flags are tested in sequence and each match overwrites all three fields,
            // so with several flags set the last one checked (white) wins. If no flag is set, the
            // fields keep whatever values they already held.
            if (Core.CfgGetBool(User, AppName, CompName, "_chkVordergrundSchwarz"))
            {
                _red = 0;
                _green = 0;
                _blue = 0;
            }

            if (Core.CfgGetBool(User, AppName, CompName, "_chkVordergrundRot"))
            {
                _red = 255;
                _green = 0;
                _blue = 0;
            }

            if (Core.CfgGetBool(User, AppName, CompName, "_chkVordergrundGruen"))
            {
                _red = 0;
                _green = 255;
                _blue = 0;
            }

            if (Core.CfgGetBool(User, AppName, CompName, "_chkVordergrundBlau"))
            {
                _red = 0;
                _green = 0;
                _blue = 255;
            }

            if (Core.CfgGetBool(User, AppName, CompName, "_chkVordergrundGelb"))
            {
                _red = 255;
                _green = 255;
                _blue = 0;
            }

            if (Core.CfgGetBool(User, AppName, CompName, "_chkVordergrundCyan"))
            {
                _red = 0;
                _green = 255;
                _blue = 255;
            }
            
            if (Core.CfgGetBool(User, AppName, CompName, "_chkVordergrundMagenta"))
            {
                _red = 255;
                _green = 0;
                _blue = 255;
            }

            if (Core.CfgGetBool(User, AppName, CompName, "_chkVordergrundWeiss"))
            {
                _red = 255;
                _green = 255;
                _blue = 255;
            }
        }

        /// <summary>
        /// Grundlegende Funktion, die die beiden oben stehenden Funktionen zusammmenfaßt.
        /// </summary>
        private Color TextColor
        {
            get
            {
                // Calls GetColors on every access, so the colour always reflects the current
                // configuration.
                GetColors();
                return Color.FromArgb(_red, _green, _blue);
            }
        }

        private int Red
        {
            get
            {
                // Red, Green and Blue each re-run GetColors, re-reading all eight flags per
                // access. In this file they are used only to build the log line in AnnotateImage.
                GetColors();
                return _red;
            }
        }

        private int Green
        {
            get
            {
                GetColors();
                return _green;
            }
        }

        private int Blue
        {
            get
            {
                GetColors();
                return _blue;
            }
        }

        private int TextPosition
        {
            get
            {
                // Encodes a 3x3 grid cell as 1 to 9 in row-major order: key _rdPosition_r_c yields
                // r*3 + c + 1, so _rdPosition_2_1 gives 8 (bottom row, middle column). A later set
                // flag overrides an earlier one. With none set the result is 0, which
                // AnnotateImage places like 9, in the bottom-right cell.
                int pos = 0;

                if (Core.CfgGetBool(User, AppName, CompName, "_rdPosition_0_0")) pos = 1;
                if (Core.CfgGetBool(User, AppName, CompName, "_rdPosition_0_1")) pos = 2;
                if (Core.CfgGetBool(User, AppName, CompName, "_rdPosition_0_2")) pos = 3;
                if (Core.CfgGetBool(User, AppName, CompName, "_rdPosition_1_0")) pos = 4;
                if (Core.CfgGetBool(User, AppName, CompName, "_rdPosition_1_1")) pos = 5;
                if (Core.CfgGetBool(User, AppName, CompName, "_rdPosition_1_2")) pos = 6;
                if (Core.CfgGetBool(User, AppName, CompName, "_rdPosition_2_0")) pos = 7;
                if (Core.CfgGetBool(User, AppName, CompName, "_rdPosition_2_1")) pos = 8;
                if (Core.CfgGetBool(User, AppName, CompName, "_rdPosition_2_2")) pos = 9;

                return pos;
            }
        }
        /// <summary>
        /// Fügt in das neu skalierte Bild eine Signatur hinzu
        /// </summary>
        private void AnnotateImage(ImageViewer wsv)
        {
            using (LogManager.GetTracer(Logger))
            {
            // The whole signing step runs inside this try. Any exception, including from font
            // loading or drawing, is logged by the catch below and not rethrown, so the caller
            // cannot tell whether the image was signed.
            try
            {
                // Um das Ausfüllen von Einzelfeldern bei Transferassistent zu ermöglichen, dürfen die Eingabefelder leer sein. In diesem Fall darf nicht signiert werden.
                string autor  = Core.GetImageAutor(_currentImageFile);
                string txt    = SignaturText;
                // Positive offsets are later read as percentages of the image width and height.
                // The size value is a percentage of the largest font size that still fits across
                // the image.
                int offsetX   = Core.CfgGetInt(User, AppName, CompName, "_txtOffsetX");
                int offsetY   = Core.CfgGetInt(User, AppName, CompName, "_txtOffsetY");
                int pointSize = Core.CfgGetInt(User, AppName, CompName, "_txtGroesse");
                string kind   = SignaturTyp;
                int position  = TextPosition;
                string path   = Core.CfgGetString(User, AppName, CompName, "_txtFontVerzeichnis");
                string name;

                // Without a font directory no signature is drawn; the method logs and returns
                // early.
                if (string.IsNullOrEmpty(path))
                {
                    Logger.Error("Keine Signatur: Fontpfad fehlt.");
                    return;
                }

                string font = Core.CfgGetString(User, AppName, CompName, "_txtZeichensatzFuerSignaturen");

                if (string.IsNullOrEmpty(font))
                {
                    Logger.Error("Keine Signatur Font fehlt.");
                    return;
                }

                // The font file name is combined with the directory, and environment variables are
                // expanded afterwards, so either part may contain %VAR% tokens.
                font = Path.Combine(path, font);
                font = Environment.ExpandEnvironmentVariables(font);

                // 0 means transparent, 1 light (white) and 2 dark (black). If both flags are set,
                // dark wins because it is checked last.
                int background = 0;

                if (Core.CfgGetBool(User, AppName, CompName, "_rdHintergrundHell"))
                {
                    background = 1;
                }

                if (Core.CfgGetBool(User, AppName, CompName, "_rdHintergrundDunkel"))
                {
                    background = 2;
                }

                switch (kind)
                {
                    case "text":
                        name = txt;
                        break;

                    case "autor":
                        name = autor;
                        break;

                    // Covers "kombination" and also an empty type. Text and author are joined with
                    // a space, so if both are empty the name is a single space and passes the
                    // empty check below.
                    default:
                        name = txt + " " + autor;
                        break;
                }

                if (string.IsNullOrEmpty(name))
                {
                    Logger.Info("Keine Signatur bei AnnotateImage angegeben.");
                    return;
                }

                // Reading Red, Green and Blue here re-reads the colour configuration three more
                // times.
                Logger.Info("Signiere Bild " + "'" + _currentImageFile + "'  Left " + "'" + Convert.ToString(offsetX) + "'" + " Top " + "'" + Convert.ToString(offsetY) +
                    "'" + " Size " + "'" + Convert.ToString(pointSize) + "'" + " Font " + "'" + font + "'" + " Text " + "'" + name + "'" + " TextPosition " + "'" + Convert.ToString(position) +
                    "'" + " R" + "'" + Convert.ToString(Red) + "'" + " G" + "'" + Convert.ToString(Green) + "'" + " B" + "'" + Convert.ToString(Blue) + "'" + " Back" + "'" + Convert.ToString(background) + "'");


                // The canvas draws straight onto the viewer's current image, so the signature
                // changes that image in place.
                Canvas c = new Canvas(wsv.Image);

                Logger.Info("1");

                TextParameters tp = new TextParameters();

                tp.Color = TextColor;

                int p = position;
                Point fp;


                // Integer thirds give the top-left corner of each grid cell. For a 1000-pixel-wide
                // image the columns start at 0, 333 and 666.
                int fractionX = wsv.Image.Width / 3;
                int fractionY = wsv.Image.Height / 3;

                Point pRef = new Point();

                // Chooses the cell corner for positions 1 to 8. Position 9, and any other value
                // including 0, uses the bottom-right cell.
                switch (p)

                {

                    case 1:
                        // "Oben links"
                        pRef.X = 0;
                        pRef.Y = 0;
                        break;

                    case 2:
                        pRef.X = fractionX;
                        pRef.Y = 0;
                        break;

                    case 3:
                        pRef.X = 2 * fractionX;
                        pRef.Y = 0;
                        break;

                    case 4:
                        pRef.X = 0;
                        pRef.Y = fractionY;
                        break;

                    case 5:
                        pRef.X = fractionX;
                        pRef.Y = fractionY;
                        break;

                    case 6:
                        pRef.X = 2 * fractionX;
                        pRef.Y = fractionY;
                        break;

                    case 7:
                        pRef.X = 0;
                        pRef.Y = 2 * fractionY;
                        break;

                    case 8:
                        pRef.X = fractionX;
                        pRef.Y = 2 * fractionY;
                        break;

                    default:
                        pRef.X = 2 * fractionX;
                        pRef.Y = 2 * fractionY;
                        break;
                }

                tp.Position = new Point(0, 2 * fractionY);

                // The font is loaded from its file into a private collection, and the first family
                // of that file is used. A file that cannot be loaded throws into the outer catch.
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();

                pfc.AddFontFile(font);

                tp.Text = name;
                // Font anpassen
                int size = 5;
                bool groesseErreicht = false;
                // Die maximale Schriftgröße
                while (!groesseErreicht)
                {
                    // Grows the size one point at a time, starting at 5, creating and measuring a
                    // new Font each round. The loop stops at the first size whose measured width
                    // is at least the image width. For example, it ends at 120 if 119 points is
                    // still narrower than the image.
                    tp.Font = new Font(pfc.Families[0], size);
                    SizeF s1 = Canvas.CalculateTextSize(tp.Text, tp.Font);

                    if (s1.Width < wsv.Image.Width)
                    {
                        size++;
                    }
                    else {
                        groesseErreicht = true;
                    }
                }

                int groesse = pointSize;

                // Scales the maximum size by the configured percentage and truncates. With size
                // 120 and 25 percent the result is 30. A result of 0 makes the Font constructor
                // below throw, and the outer catch logs it.
                int fontsize = (int)((((double)size) / 100) * groesse);

                tp.Position = pRef;
                tp.Font = new Font(pfc.Families[0], fontsize);
                // The measured size at the final font drives the alignment adjustments below.
                SizeF s2 = Canvas.CalculateTextSize(tp.Text, tp.Font);

                int offsetXNeu = offsetX;
                int offsetYNeu = offsetY;

                // If either offset is positive, it replaces all grid alignment. The divide by 100
                // happens before the multiply, so for width 1050 and offset 10, x is 10 * 10 = 100
                // rather than 105. If both offsets are zero or negative, the grid alignment is
                // used.
                if (offsetXNeu > 0 || offsetYNeu > 0)
                {
                    int x = (wsv.Image.Width / 100) * offsetXNeu;
                    int y = (wsv.Image.Height / 100) * offsetYNeu;
                    tp.Position = new Point(x, y);
                }

                else {
                    // Untere Reihe
                    if (p == 7 || p == 8 || p == 9)
                    {
                        // Bottom row: the text is moved up so its lower edge sits on the image's
                        // bottom edge, keeping X.
                        fp = tp.Position;
                        int ty = wsv.Image.Height - System.Convert.ToInt32(s2.Height);
                        tp.Position = new Point(fp.X, ty);
                    }

                    // Mittlere Spalte
                    {
                        // Horizontal
                        if (p == 2 || p == 5 || p == 8)
                        {
                            // Middle column: the text is centred horizontally. With image width
                            // 1000 and text width 400, X becomes 300.
                            int tx = System.Convert.ToInt32((wsv.Image.Width - s2.Width) / 2);
                            fp = tp.Position;
                            tp.Position = new Point(tx, fp.Y);
                        }
                    }

                    // Mittlere Reihe
                    if (p == 4 || p == 5 || p == 6)
                    {
                        // The adjustments apply one after another to the same position, so a row
                        // rule replaces Y and a column rule replaces X. The left column keeps X
                        // from the cell corner and the top row keeps Y from the cell corner, both
                        // 0.
                        fp = tp.Position;
                        // Vertikal
                        int ty = System.Convert.ToInt32((wsv.Image.Height - s2.Height) / 2);
                        tp.Position = new Point(fp.X, ty);
                    }

                    // Rechte Spalte
                    // Horizontal
                    if (p == 3 || p == 6 || p == 9)
                    {
                        // Right column: the text's right edge is flush with the image's right
                        // edge. With width 1000 and text width 400, X becomes 600.
                        int tx = System.Convert.ToInt32((wsv.Image.Width - s2.Width));
                        fp = tp.Position;
                        tp.Position = new Point(tx, fp.Y);
                    }

                }

                // Bessere Qualität
                c.SmoothingLevel = TextParameters.SmoothingLevel;
                c.FontQuality = TextParameters.FontQuality;


                // Hintergrund (set color to Transparent to leave it as-is)
                TextFormat tf = tp.GetTextFormat();

                Color hintergrund;

                // Maps the background choice to the fill painted behind the text; the default
                // branch covers choice 0.
                switch (background)
                {
                    case 1: // hell
                        hintergrund = Color.White;
                        break;

                    case 2: // Dunkel
                        hintergrund = Color.Black;
                        break;

                    default: // Transparent
                        hintergrund = Color.Transparent;
                        break;
                }

                Logger.Info("Schreibe Signatur ins Bild...");

                // Der wichtige Part ...
                c.DrawText(tp.Text, tp.Position, tp.Font, new SolidFill(tp.Color), new SolidFill(hintergrund), tf);
            }
            catch (Exception ex)
                {
                    // The error is logged along with the inner exception's message and stack trace
                    // when one exists. The method then returns normally.
                    Logger.Error("Fehler beim Signieren: " + ex.Message);
                    if (ex.InnerException != null)
                    {
                        Logger.Info("Inner Exception: " + ex.InnerException.Message);
                        Logger.Info("Inner Exception Stack: " + ex.InnerException.StackTrace);
                    }
                    else
                    {
                        Logger.Info("Keine Inner Exception");
                    }
                }
            }
        }

        /// <summary>
        /// Add an IPTC entry. The data is trimmed of whitespace before it is added. Nothing is added if the data
        /// is empty.
        /// </summary>
        private static void AddIptc(
            ref IptcCollection iptc,
            int section,
            int id,
            int index,
            string data)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Calling Trim on a null data string throws. Callers must pass non-null strings;
                // empty or whitespace-only values are skipped silently.
                string trimmedData = data.Trim();

                if (trimmedData.Length > 0)
                {
                    // The index distinguishes repeated entries of the same tag, such as several
                    // keywords.
                    iptc.Add(new IptcTag(section, id, index, trimmedData));
                }
            }
        }

        /// <summary>
        /// Searches a TiffTagCollection for a tag with the specified ID. If no tag is found <b>null</b> is returned.
        /// </summary>
        /// <param name="id">ID to look for in the TiffTagCollection</param>
        /// <param name="col">The collection to search</param>
        /// <returns>
        /// If the specified collection contains the requested ID, the matching TiffTag. Otherwise a <b>null</b>
        /// value is returned.
        /// </returns>
        private static TiffTag GetTagWithId(int id, System.Collections.IEnumerable col)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each element is cast to TiffTag, so an element of another type throws. The first
                // tag with a matching ID is returned.
                foreach (TiffTag t in col)
                {
                    if (t.ID == id)
                    {
                        return t;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Merges a tag into a TiffTagCollection. If the entry already exists it is replaced. Otherwise a new
        /// entry is created
        /// </summary>
        /// <param name="tag">Tag to be inserted</param>
        /// <param name="col">The collection it should be inserted to</param>
        private static void MergeTagInto(TiffTag tag, TiffTagCollection col)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Hole das Tag mit der entsprechenden ID aus der übergebenen Liste
                TiffTag currentTag = GetTagWithId(tag.ID, col);

                // Only the first tag with that ID is removed, and only when it is a different
                // instance. The new tag is then always appended at the end of the collection.
                if (currentTag != null && currentTag != tag)
                {
                    col.Remove(currentTag);
                }
                col.Add(tag);
            }
        }
        #endregion
        #region IPTCData zusammenstellen
        /// <summary>
        /// Tranfert der IPTC-Daten der gescannten Bild auf die Reskalierten
        /// </summary>
        /// <param name="fileNameSrc"></param>
        /// <param name="fileNameDst"></param>
        private void TransferIptcData(
            string fileNameSrc,
            string fileNameDst,

            string strObjektbeschreibung,
            string strAutor,
            string strUeberschrift,
            string strHinweise,

            string strSchlagworte,
            string strKategorien,

            string strAutorname,
            string strTitel,
            string strRechte,
            string strQuelle,
            string strObjektname,

            string strOrte,
            string strStaat,
            string strLand,

            string strAuftraggeberCode,
            string strCopyrightVermerk,
            string strDringlichkeit)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Tag IDs used below: the IPTC record tag receives the new IPTC block, and the
                // Photoshop tag ID is the one searched for and removed.
                const int tiffTagIptcNaaRecord = 33723;
                const int tiffTagPhotoshop = 34377;

                // A missing source throws immediately, before any parsing or writing.
                if (!File.Exists(fileNameSrc))
                {
                    throw new Exception("TransferIptcData: Quelldatei: " + fileNameSrc + " existiert nicht");
                }

                ExifParser exifParser = new ExifParser();
                IptcParser iptcParser = new IptcParser();

                // Both collections are parsed from the source file. The form values are added on
                // top of the IPTC entries already in the file, so existing entries are kept
                // alongside the new ones.
                ExifCollection exifIn = exifParser.ParseFromImage(fileNameSrc);
                IptcCollection iptcIn = iptcParser.ParseFromImage(fileNameSrc);

                int i;

                i = 0;
                // Cities come from a comma list, skipping any piece equal to the state or country.
                // The comparison uses untrimmed pieces, so with "Berlin, Bayern" the piece "
                // Bayern" keeps its leading space.
                foreach (string ort in strOrte.Split(','))
                {
                    if (ort != strStaat && ort != strLand)
                    {
                        AddIptc(ref iptcIn, 2, IptcCity, i, ort);
                        // The index advances even when AddIptc later drops a blank piece. For
                        // "a,,b", the cities get indices 0 and 2.
                        i++;
                    }
                }

                AddIptc(ref iptcIn, 2, IptcState, 0, strStaat);
                AddIptc(ref iptcIn, 2, IptcCountry, 0, strLand);

                i = 0;
                // Each keyword and each category piece gets its own index, counting from 0.
                foreach (string schlagwort in strSchlagworte.Split(','))
                {
                    AddIptc(ref iptcIn, 2, IptcKeyword, i, schlagwort);
                    i++;
                }

                i = 0;
                foreach (string klasse in strKategorien.Split(','))
                {
                    AddIptc(ref iptcIn, 2, IptcSupplementalCategories, i, klasse);
                    i++;
                }

                // Single-valued fields always use index 0; AddIptc skips any that are blank.
                AddIptc(ref iptcIn, 2, IptcCaptionWriter, 0, strAutor);
                AddIptc(ref iptcIn, 2, IptcHeadline, 0, strUeberschrift);
                AddIptc(ref iptcIn, 2, IptcSpecialInstructions, 0, strHinweise);
                AddIptc(ref iptcIn, 2, IptcByline, 0, strAutorname);
                AddIptc(ref iptcIn, 2, IptcBylineTitle, 0, strTitel);
                AddIptc(ref iptcIn, 2, IptcCredits, 0, strRechte);
                AddIptc(ref iptcIn, 2, IptcSource, 0, strQuelle);
                AddIptc(ref iptcIn, 2, IptcObjectName, 0, strObjektname);

                AddIptc(ref iptcIn, 2, IptcOriginalTransmissionReference, 0, strAuftraggeberCode);
                AddIptc(ref iptcIn, 2, IptcCopyrightNotice, 0, strCopyrightVermerk);
                AddIptc(ref iptcIn, 2, IptcPriority, 0, strDringlichkeit);

                AddIptc(ref iptcIn, 2, IptcCaption, 0, strObjektbeschreibung);

                // The branch follows the type stored in _currentImageType, not the type of the
                // file actually given as fileNameSrc.
                switch (_currentImageType)
                {
                    case ImageType.Jpeg:
                        #region Jpeg

                        // enumerate app markers
                        JpegMarkerCollection jmcMarkers = new JpegMarkerCollection(fileNameSrc);
                        // A fresh encoder carries the merged IPTC collection and an empty comment
                        // collection into the rewritten JPEG.
                        JpegEncoder encoder = new JpegEncoder();
                        // add the iptc tag
                        encoder.IptcTags = iptcIn;
                        encoder.ComText = new ComTextCollection();

                        // remove the first App1 marker, the Exif data is added back below
                        foreach (JpegMarker marker in jmcMarkers)
                        {
                            // Only the first App1 marker is removed. The break ends the
                            // enumeration right after Remove, so the loop does not continue over
                            // the changed collection.
                            if (marker.Type == JpegMarkerTypes.App1)
                            {
                                jmcMarkers.Remove(marker);
                                break;
                            }
                        }

                        // set the resulting app markers
                        encoder.AppMarkers = jmcMarkers;

                        // Exif is re-added as a new App1 marker built from the parsed tags, minus
                        // tag 0x927C. If serialising fails, the file is written without Exif and
                        // only an info line is logged.
                        if (exifIn != null)
                        {
                            if (encoder.AppMarkers == null)
                            {
                                encoder.AppMarkers = new JpegMarkerCollection();
                            }

                            // creating a new collection without the MakerNote
                            ExifCollection exifDst = new ExifCollection();

                            foreach (ExifTag tIn in exifIn)
                            {
                                if (tIn.ID != 0x927C)
                                {
                                    exifDst.Add(tIn);
                                }
                            }

                            try
                            {
                                // now add the values back
                                byte[] bArray = exifDst.ToByteArray();
                                if( bArray != null)
                                {
                                    encoder.AppMarkers.Add(new JpegMarker(JpegMarkerTypes.App1, bArray));
                                }
                            }
                            catch (Exception)
                            {
                                Logger.Info("Exifcollecttion wurde nicht übertragen.");
                            }
                        }

                        // The encoder cannot write to the file it reads from, so for the same path
                        // it writes to a random file name first. That name has no directory, so
                        // the temporary file is created relative to the working directory. The
                        // source is then deleted and the new file moved into its place.
                        if (fileNameSrc.Equals(fileNameDst))
                        {
                            fileNameDst = Path.GetRandomFileName();
                            Logger.Debug("Verwende Zwischendatei " + fileNameDst);

                            encoder.CopyJpegWithNewMarkers(fileNameSrc, fileNameDst);

                            File.Delete(fileNameSrc);
                            File.Move(fileNameDst, fileNameSrc);
                        }
                        else
                        {
                            encoder.CopyJpegWithNewMarkers(fileNameSrc, fileNameDst);
                        }

                        break;
                    #endregion
                    case ImageType.Tiff:
                        #region Tiff

                        // The TIFF is read from _currentImageFile, not fileNameSrc. The result
                        // always replaces fileNameSrc, so the fileNameDst argument is overwritten
                        // and unused in this branch.
                        using (FileStream fs = new FileStream(_currentImageFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            fileNameDst = Path.GetRandomFileName();
                            Logger.Debug("Verwende Zwischendatei " + fileNameDst);

                            using (FileStream fsa = new FileStream(fileNameDst, FileMode.Create, FileAccess.Write, FileShare.Write))
                            {
                                // Collects the tags to merge into the directory; it starts empty
                                // and receives at most the IPTC tag.
                                TiffTagExtendedCollection tetc = new TiffTagExtendedCollection(new TiffTagCollection());

                                TiffFile tiffFile = new TiffFile();
                                tiffFile.Read(fs);

                                // Only the first image directory gets the new Exif and IPTC tags;
                                // any other pages are saved as they were read.
                                TiffDirectory dir = tiffFile.Images[0];

                                if (exifIn != null)
                                {
                                    dir.ExifTags = exifIn;
                                }

                                //merge latest IptcTags into Tiff CollectionTags
                                if (iptcIn != null && iptcIn.Count > 0)
                                {
                                    //Add this cached tag to the collection
                                    tetc.Add(new TiffTagExtended(new TiffTag(
                                         tiffTagIptcNaaRecord,
                                         iptcIn.CreateIptcDataBlock(),
                                         TiffTagDataType.Byte)));

                                    //Delete Photoshop tag from being written to TiffFile.
                                    foreach (TiffTagExtended t in tetc)
                                    {
                                        if (t.ID == tiffTagPhotoshop)
                                        {
                                            tetc.Remove(t);
                                            break;
                                        }
                                    }
                                }

                                foreach (object o in tetc)
                                {
                                    // Each collected tag replaces any existing tag with the same
                                    // ID in the directory's tags.
                                    MergeTagInto((TiffTag)o, dir.Tags);
                                }

                                tiffFile.Save(fsa);
                            }
                        }

                        // Both streams are closed by the using blocks by this point, so the source
                        // can be deleted and the temporary file moved over it.
                        File.Delete(fileNameSrc);
                        File.Move(fileNameDst, fileNameSrc);

                        break;
                    #endregion
                    default:
                        #region andere Typen
                        // Every other type is loaded and re-encoded to fileNameDst using the
                        // encoder GetEncoder selects for _currentImageType. The image is disposed
                        // after saving.
                        AtalaImage image = new AtalaImage(fileNameSrc);
                        image.Save(fileNameDst, GetEncoder(_currentImageType), null);
                        image.Dispose();
                        break;
                    #endregion
                }
            }
        }
        #endregion
        #region Hintergrundfunktionen
        private void OtherApplicationSettingsChanged()
        {
            // A change to other application settings only re-initialises the social media setup.
            InitSocialMedia();
        }

        private void ApplicationConnectionSettingsChanged()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The mail settings are read from the fixed "Transfer" section rather than
                // CompName, and copied onto Email one value at a time.
                Email.Mailserver =  Core.CfgGetString(User, AppName, "Transfer", "_txtPostausgangServer");
                Email.MailserverPassword = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailPasswort");
                Email.MailserverUser = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailBenutzerName");
                Email.DefaultSenderEmailAddress = Core.CfgGetString(User, AppName, "Transfer", "_txtEmailAdresse");
                Email.DefaultSenderName = Core.CfgGetString(User, AppName, "Transfer", "_txtAbsenderName");
                Email.MaxEmailSizeInMb = Core.CfgGetInt(User, AppName, "Transfer", "_txtMaximaleGroesseDateiAnhang");
                Email.MaxCountAttachments = Core.CfgGetInt(User, AppName, "Transfer", "_txtMaximaleAnzahlBilderProMail");
                Email.UseSsl = Core.CfgGetBool(User, AppName, "Transfer", "_chkSslVerwenden");
                Email.SslPort = Core.CfgGetInt(User, AppName, "Transfer", "_txtSslPort");

                // The five footer lines are passed to Email in order.
                Email.SetFooter(Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter1"), Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter2"), Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter3"),
                                   Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter4"), Core.CfgGetString(User, AppName, "Transfer", "_txtEmailFooter5"));

                // FTP-Server Einstellungen
                DisconnectFtpServer();
                // The new FTP values go into the dialog's text boxes and fields after
                // DisconnectFtpServer has run. EnableConnectToFtpServer and
                // EnableConnectToCloudServer run afterwards, so they see the updated values.
                _txtFtpServer.Text = Core.CfgGetString(User, AppName, "Transfer", "_txtServerName");
                _txtFtpUserKennung.Text = Core.CfgGetString(User, AppName, "Transfer", "_txtBenutzerName");
                _txtFtpUserPasswort.Text = Core.CfgGetString(User, AppName, "Transfer", "_txtPasswort");
                _ftpPort = Core.CfgGetInt(User, AppName, "Transfer", "_txtPort");
                _ftpTimeout = Core.CfgGetInt(User, AppName, "Transfer", "_txtTimeOut");

                EnableConnectToFtpServer();

                EnableConnectToCloudServer();
            }
        }
        #endregion
    }
}
