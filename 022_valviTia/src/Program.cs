/*
 * Command-line front end that parses options, builds a tagging engine in demo or licensed mode,
 * and prints either the tags found for one image or the engine's version text. Main parses
 * arguments into the options object and checks the licensing fields. It then dispatches to one of
 * two overload families: one writes to the console, the other to a StreamWriter opened on the
 * output file. The ShowTags overloads may temporarily rename an image that has no extension, and
 * they rename it back in their finally block. Errors inside the Show methods are caught and
 * reported as text rather than ending the program.
 */
using System;
using System.IO;
using Engine;
using com.mivenia.cmdline.parser;

namespace valviTia
{
    internal class Program
    {
        /// <summary>
        /// Reports whether the named file exists and cannot be opened exclusively; a missing file
        /// counts as not locked, so Main can go on to create it.
        /// </summary>
        private static bool IsFileLocked(string fileName)
        {
                if (!File.Exists(fileName))
                    return false;
                return IsFileLocked(new FileInfo(fileName));
        }

        private static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;
            try
            {
                // FileShare.None makes the open fail with IOException whenever another handle is
                // open on the file; other exception types, such as access denial, are not caught
                // here and propagate to the caller.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                // The probe stream is closed at once so the check itself does not hold the file
                // when Main opens it for writing.
                if (stream != null)
                    stream.Close();
            }

            return false;
        }

        private static void Main(string[] args)
        {
            var options = new TaggingEnguneCmdLineOptions();
            // With no arguments at all, only the usage text is printed; no engine is created and
            // the current directory is not changed.
            if (args.Length == 0)
            {
                Console.Write(options.GetUsage());
                return;
            }
            // Lizenz wird weiter unten gesetzt
            var assemblyFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            // From here on, relative paths such as image and output names from the command line
            // resolve against the executable's folder rather than the caller's.
            System.IO.Directory.SetCurrentDirectory(assemblyFolder);
            var currentdirectory = System.IO.Directory.GetCurrentDirectory();
            TaggingEngine tagger = null;
            ICommandLineParser parser = new CommandLineParser(new CommandLineParserSettings(Console.Error));
            // If parsing fails, nothing is processed and tagger stays null, which Cleanup
            // tolerates.
            if (parser.ParseArguments(args, options))
            {
                var outputFile = options.Outputfile;
                var edition = options.Edition;
                var customerPrename = options.CusomerPreName;
                var customerName = options.CusomerName;
                var customerNumber = options.CusomerNumber;
                var licenseKey = options.LicenseKey;
                // Licensing data is all-or-nothing: once any of the four fields is given, all four
                // must be non-empty, otherwise usage is printed and the program stops. For
                // example, giving -p and -n without -N and -k is rejected.
                if (!string.IsNullOrEmpty(customerPrename) || !string.IsNullOrEmpty(customerName) || !string.IsNullOrEmpty(customerNumber) || !string.IsNullOrEmpty(licenseKey))
                {
                    if (string.IsNullOrEmpty(customerPrename) || string.IsNullOrEmpty(customerName) || string.IsNullOrEmpty(customerNumber) || string.IsNullOrEmpty(licenseKey))
                    {
                        Console.Write(options.GetUsage());
                        return;
                    }
                }
                // Any edition above zero selects the licensed constructor; zero or a negative
                // value falls back to the parameterless one. The licensing strings may still be
                // empty here when none was supplied.
                if (edition > 0)
                {
                    tagger = new TaggingEngine(edition, customerPrename, customerName, customerNumber, licenseKey);
                }
                else
                {
                    tagger = new TaggingEngine();
                }
                if (!string.IsNullOrEmpty(outputFile))
                {
                    // A locked output file is not overwritten; results go to a sibling name
                    // instead, e.g. out.txt becomes out.txt.err.
                    if (IsFileLocked(outputFile))
                    {
                        outputFile = outputFile + ".err";
                    }
                    // FileMode.Create truncates an existing file, and the text is written in the
                    // platform's default encoding.
                    using (var outfile = new StreamWriter(File.Open(outputFile,
                                                                  FileMode.Create),
                    System.Text.Encoding.Default))
                    {
                        // An image file takes precedence over the version flags; -v then only
                        // changes the format of each tag line, and -V is ignored.
                        if (!string.IsNullOrEmpty(options.Imagefile))
                        {
                            ShowTags(tagger, options.Imagefile, outfile, options.ShowVersion);
                        }
                        else
                        {
                            // Without an image, -v wins over -V if both are set; with neither
                            // flag, the output file is created but left empty.
                            if (options.ShowVersion)
                            {
                                ShowVersion(tagger, outfile);
                            }
                            else if (options.ShowExtendedVersion)
                            {
                                ShowExtendedVersion(tagger, outfile);
                            }
                        }
                    }
                }
                else
                {

                    // Same precedence as the file branch, but all output, including error
                    // messages, goes to the console.
                    if (!string.IsNullOrEmpty(options.Imagefile))
                    {
                        ShowTags(tagger, options.Imagefile, options.ShowVersion);
                    }
                    else
                    {
                        if (options.ShowVersion)
                        {
                            ShowVersion(tagger);
                        }
                        else if (options.ShowExtendedVersion)
                        {
                            ShowExtendedVersion(tagger);
                        }
                    }
                }
            }
            System.IO.Directory.SetCurrentDirectory(currentdirectory);
            Cleanup(tagger);
        }

        /// <summary>
        /// Console variants of the version output; any exception from the engine property is caught
        /// and printed with its message, so Main still reaches Cleanup.
        /// </summary>
        private static void ShowVersion(TaggingEngine engine)
        {
            try
            {
                Console.WriteLine(engine.Version);
            }
            catch (Exception e)
            {
                Console.WriteLine("Es ist ein Fehler aufgetreten: " + e.Message);
            }
        }

        private static void ShowExtendedVersion(TaggingEngine engine)
        {
            try
            {
                Console.WriteLine(engine.VersionExtended);
            }
            catch (Exception e)
            {
                Console.WriteLine("Es ist ein Fehler aufgetreten: " + e.Message);
            }
        }

        /// <summary>
        /// File variants write the version into the output file but report an error on the console,
        /// not in the file.
        /// </summary>
        private static void ShowVersion(TaggingEngine engine, StreamWriter outFile)
        {
            try
            {
                outFile.WriteLine(engine.Version);
            }
            catch (Exception e)
            {
                Console.WriteLine("Tagging Engine Error: " + e.Message);
            }
        }

        private static void ShowExtendedVersion(TaggingEngine engine, StreamWriter outFile)
        {
            try
            {
                outFile.WriteLine(engine.VersionExtended);
            }
            catch (Exception e)
            {
                Console.WriteLine("Tagging Engine Error: " + e.Message);
            }
        }

        /// <summary>
        /// Tags one image and prints each annotation either as "confidence% tag" or, with
        /// showVersion, as pipe-separated version, confidence and tag. Validation failures are
        /// thrown as exceptions so the single catch block reports them together with the image
        /// name.
        /// </summary>
        private static void ShowTags(TaggingEngine engine, string imageFileName, bool showVersion)
        {
            var ext = Path.GetExtension(imageFileName);
            var imageFile = imageFileName;
            try
            {
                if (!File.Exists(imageFileName))
                {
                    throw new Exception("Bilddatei existiert nicht.");
                }
                var fi = new FileInfo(imageFileName);
                if (fi.Length == 0)
                {
                    throw new Exception("Bilddatei ist eine leere Datei.");
                }
                // The engine is only handed a name with an extension. A bare name such as "scan"
                // is renamed to "scan.jpg" for the run. An existing "scan.jpg" is left alone and a
                // free numbered name is used instead, because File.Move fails when the target exists.
                if (string.IsNullOrEmpty(ext))
                {
                    imageFile = imageFileName + ".jpg";
                    // Counts upward until a name is free: if scan.jpg and scan_1.jpg both exist,
                    // scan_2.jpg is used.
                    for (var i = 1; File.Exists(imageFile); i++)
                    {
                        imageFile = imageFileName + "_" + i + ".jpg";
                    }
                    File.Move(imageFileName, imageFile);
                }
                else
                {
                    imageFile = imageFileName;
                }

                engine.ImageFileName = imageFile;

                foreach (var tag in engine.Annotations)
                {
                    if (showVersion)
                    {
                        Console.WriteLine(engine.Version + "|" + tag.PercentConfidence + "|" + tag.Tag + "|");
                    }
                    else
                    {
                        Console.WriteLine(tag.PercentConfidence + "% " + tag.Tag);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format("Bei der Verarbeitung von {0} ist ein Fehler aufgetreten: ", imageFileName) + e.Message);
            }
            finally
            {
                // Restores the original name whenever a rename took place; if validation failed
                // before the rename, imageFile still equals imageFileName and nothing is moved.
                if (imageFile != imageFileName)
                {
                    File.Move(imageFile, imageFileName);
                }
            }
        }

        /// <summary>
        /// File variant of ShowTags with the same two output formats; here errors are written into
        /// the output file instead of the console.
        /// </summary>
        private static void ShowTags(TaggingEngine engine, string imageFileName, StreamWriter outFile, bool showVersion)
        {
            var ext = Path.GetExtension(imageFileName);
            var imageFile = imageFileName;
            try
            {
                if (!File.Exists(imageFileName))
                {
                    throw new Exception("Bilddatei existiert nicht.");
                }
                var fi = new FileInfo(imageFileName);
                if (fi.Length == 0)
                {
                    throw new Exception("Bilddatei ist eine leere Datei.");
                }
                if (string.IsNullOrEmpty(ext))
                {
                    imageFile = imageFileName + ".jpg";
                    // Unlike the console overload, an existing file with the .jpg name is not
                    // skipped. Its attributes are reset to Normal, clearing read-only so
                    // File.Delete can succeed, and it is deleted so the move can take its name.
                    if (File.Exists(imageFile))
                    {
                        File.SetAttributes(imageFile, FileAttributes.Normal);
                        File.Delete(imageFile);
                    }
                    File.Move(imageFileName, imageFile);
                }
                else
                {
                    imageFile = imageFileName;
                }

                engine.ImageFileName = imageFile;

                foreach (var tag in engine.Annotations)
                {
                    if (showVersion)
                    {
                        outFile.WriteLine(engine.Version + "|" + tag.PercentConfidence + "|" + tag.Tag + "|");
                    }
                    else
                    {
                        outFile.WriteLine(tag.PercentConfidence + "% " + tag.Tag);
                    }
                }
            }
            catch (Exception e)
            {
                outFile.WriteLine("Tagging Engine Error: " + e.Message);
            }
            finally
            {
                if (imageFile != imageFileName)
                {
                    File.Move(imageFile, imageFileName);
                }
            }
        }

        /// <summary>
        /// Disposes the engine only when one was created; null is skipped because parsing may fail
        /// before construction.
        /// </summary>
        private static void Cleanup(TaggingEngine engine)
        {
            // Tagging Engine freigeben
            if (engine != null)
                engine.Dispose();
        }
    }
}
