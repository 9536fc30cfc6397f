/*
 * Runs an external exif command-line tool on one file and keeps the tag lines it prints as a list
 * of group, name and value items, which this class itself is. Setting Filename checks the file and
 * calls Analyze, which builds the argument string, starts the tool through ReadToolResults and
 * parses its tab-separated output. The lookup methods and group properties only filter that list.
 * A static character-set index, chosen with SetCharacterSet, is shared by every instance and has
 * to be set before Filename for it to affect the parse. GetGPSData and TimeShift start their own
 * tool runs and neither read nor rebuild the list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using com.mivenia.framework.common.logging;

namespace com.mivenia.metadata
{
    /// <summary>
    ///     Analyzes the Exif metadata of a file
    /// </summary>
    public class ExifAnalyzer : List<ExifTagItem>
    {
        /// <summary>
        /// Created first in the static constructor so that the tool lookup which follows can
        /// already be logged.
        /// </summary>
        private static readonly framework.common.logging.ILog Logger;

        /// <summary>
        /// Lower-case extensions without the dot, compared exactly against the result of
        /// GetFileExtension. GetFileTypeName checks this list first, then the raw list, then the
        /// video list.
        /// </summary>
        private static readonly string[] _imageExtensions = { "jpg", "tif", "bmp", "gif", "png", "jpeg" };
        private static readonly string[] _videoExtensions = {
            "3gp", "aac", "ac3", "avi", "dvd", "flv", "ipod", "m1v", "m2v", "mkv", "mov", "mp2",
            "mp3", "mp4", "mpg", "ogg", "psp", "rm10", "rm20", "svcd", "swf", "vob", "wav", "wma", "wmv"
        };
        private static readonly string[] _rawExtensions = {
            "crw", "orf", "nef", "cr2", "dng", "dcr",
            "dcs", "mrw", "mdc", "pef", "x3f", "raf", "kdc", "sr2"
        };

        /// <summary>
        /// ToolPath is resolved from this name once, in the static constructor, and is then used by
        /// every tool run of every instance.
        /// </summary>
        private const string ToolName = "et.exe";
        private static readonly string ToolPath;
        /// <summary>
        /// Index 0 (UTF8) is the default. At that index Analyze and GetGPSData pass no charset
        /// arguments at all. For any other index this entry is still passed for the exif group.
        /// SetCharacterSet, GetTagInAllFonts and CurrentCharacterSetIndex all work by position, so
        /// the order matters.
        /// </summary>
        private static readonly string[] characterSets =
        {
            "UTF8", "Arabic", "Baltic", "Cyrillic", "Greek", "Hebrew", "Latin", "Latin2", "MacCroatian",
            "MacCyrillic", "MacGreek", "MacIceland", "MacRoman", "MacRomanian", "MacTurkish", "MacLatin2", "Thai", "Turkish",
            "Vietnam"
        };

        /// <summary>
        /// Static, so one choice applies to all instances in the process. It is read on every
        /// Analyze and GetGPSData run.
        /// </summary>
        private static int _indexCharacterSet;

        /// <summary>
        /// Written by the two reader threads in ReadToolResults and read only after both are
        /// joined. Each run overwrites them.
        /// </summary>
        private string _stdOut;
        private string _stdErr;
        private ProcessStartInfo _processStartInfo;
        /// <summary>
        /// The process of the current tool run, read by the reader threads while the calling thread
        /// waits for it.
        /// </summary>
        private Process _activeProcess;
        private string _filename;

        public static bool SimpleAnalysis { get; set; }

        public static bool SimpleVideoAnalysis { get; set; }

        /// <summary>
        /// Runs once before the class is first used, so all instances share the same ToolPath. A
        /// missing embedded tool is logged as an error but does not stop anything.
        /// </summary>
        static ExifAnalyzer()
        {
            Logger = LogManager.GetLogger(typeof(ExifAnalyzer));

            using (LogManager.GetTracer(Logger))
            {
                var executingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                ToolPath = Path.Combine(executingPath ?? ".", ToolName);

                if (!File.Exists(ToolPath))
                {
                    Logger.Error("Embedded exif tool nicht gefunden: " + ToolPath);
                    ToolPath = "exiftool"; // then the one on the PATH (Debian: libimage-exiftool-perl)
                }
                else
                {
                    Logger.Info("Verwende exif tool aus: " + ToolPath);
                }
            }
        }

        /// <summary>
        /// Filled only by GetGPSData and not connected to the tag list. They are reset at the start
        /// of every call.
        /// </summary>
        private string _gpsLatitudeAsString = "";
        private string _gpsLongitudeAsString = "";
        private string _gpsAltitudeAsString = "";
        private string _gpsImgDirectionAsString = "";

        /// <summary>
        ///     Creates a new instance with a given filename
        /// </summary>
        /// <param name="fileName"></param>
        public ExifAnalyzer(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Goes through the Filename setter, so a valid file is analysed here in the
                // constructor. A missing file leaves Filename null and the list empty.
                Filename = fileName;
            }
        }

        /// <summary>
        ///     Creates a new instance without a filename
        /// </summary>
        public ExifAnalyzer()
        {
            using (LogManager.GetTracer(Logger))
            {
                // An empty name passes the setter's check, and Analyze then just clears the list
                // and returns.
                Filename = String.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the whole list for the current Filename and the current static character set.
        /// It is called from the Filename setter and, once per set, from GetTagInAllFonts.
        /// </summary>
        private void Analyze()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Cleared before the file check so that a missing file leaves an empty list rather
                // than the tags of the previous file.
                Clear();

                // no filename or file not found
                if (String.IsNullOrEmpty(Filename) || !File.Exists(Filename))
                {
                    return;
                }

                Logger.Info("Analysiere EXIF Daten der Datei: " + Filename);

                // parameters: -s -fast -G -t -m -a -q
                string args = "-s -fast -G -t -m -a -q ";

                // delivery with specific characterset?
                if (_indexCharacterSet > 0)
                {
                    // For example, after SetCharacterSet("Greek") this adds "-charset Greek
                    // -charset exif=UTF8 " in front of the file name.
                    args += "-charset " + characterSets[_indexCharacterSet] + " ";
                    // exif ist immer utf 8
                    args += "-charset exif=" + characterSets[0] + " ";
                    Logger.Info("Verwende Zeichensatz: " + characterSets[_indexCharacterSet]);
                }

                // Wrapped in double quotes so that a path containing spaces stays one argument.
                args += "\"" + Filename + "\"";

                // The result is stdout followed directly by stderr, so tool messages become
                // further lines. Those messages are skipped below unless they contain two tabs.
                string output = ReadToolResults(args);

                // Consumes the output one line per pass: find the line end, parse the line, then
                // cut the line and its terminator off the front of the string.
                while (output.Length > 0)
                {
                    int index = output.IndexOfAny(new[] { '\r', '\n' });
                    if (index < 0)
                    {
                        index = output.Length;
                    }
                    string substr = output.Substring(0, index);
                    // A useful line has the form Group TAB Name TAB Value. For "EXIF\tMake\tCanon"
                    // the tabs are at 4 and 9, which gives Group "EXIF", Name "Make" and Value
                    // "Canon". Any further tabs stay inside the value.
                    int tabIndexSection = substr.IndexOf('\t');
                    int tabIndexName = substr.IndexOf('\t', tabIndexSection + 1);
                    // A line counts only with two tabs and a non-empty group, that is, a first tab
                    // not at position 0. Without any tab the first index is -1, so the second
                    // search starts at 0 and also fails, and the line is dropped.
                    if ((tabIndexSection > 0) && (tabIndexName > 0))
                    {
                        string valueSection = substr.Substring(0, tabIndexSection);
                        tabIndexSection++;
                        string valueName = substr.Substring(tabIndexSection, tabIndexName - tabIndexSection);
                        tabIndexName++;
                        string valueValue = substr.Substring(tabIndexName, substr.Length - tabIndexName);
                        // The variable is reused here as the position of a fixed suffix that the
                        // tool appends to binary values. 26 is exactly the length of that phrase,
                        // so only the phrase is removed and the text before and after it stays.
                        tabIndexSection = valueValue.IndexOf(", use -b option to extract", StringComparison.Ordinal);
                        if (tabIndexSection >= 0)
                        {
                            valueValue = valueValue.Remove(tabIndexSection, 26);
                        }

                        var infoItem = new ExifTagItem
                        {
                            Name = valueName,
                            Value = valueValue,
                            Group = valueSection
                        };

                        Add(infoItem);
                    }
                    if (index < output.Length)
                    {
                        // When the line ends in "\r\n" both characters are skipped so the next
                        // record does not start with a stray '\n'; a line ends in "\r\n" or "\n".
                        index += (output[index] == '\r' && index + 1 < output.Length && output[index + 1] == '\n') ? 2 : 1;
                    }
                    // When no line end is left, index equals the length, the remainder becomes
                    // empty and the loop ends.
                    output = output.Substring(index, output.Length - index);
                }
            }
        }

        /// <summary>
        ///     Tries to read some gps infos from the current filename. Returns +True+ if gps data are found.
        /// </summary>
        /// <returns></returns>
        public bool GetGPSData()
        {
            using (LogManager.GetTracer(Logger))
            {
                // All four are cleared first, so a missing file or a failed query never leaves
                // values from an earlier call.
                _gpsImgDirectionAsString =
                    _gpsAltitudeAsString =
                    _gpsLatitudeAsString =
                        _gpsLongitudeAsString = "";
                if (String.IsNullOrEmpty(Filename) || !File.Exists(Filename))
                {
                    return false;
                }

                // Each of the four queries rebuilds the same prefix and applies the same charset
                // rule as Analyze before naming its one tag.
                string args = "-S -s -n ";

                if (_indexCharacterSet > 0)
                {
                    args += "-charset " + characterSets[_indexCharacterSet] + " ";
                    args += "-charset exif=" + characterSets[0] + " ";
                }

                args += "-gpslongitude \"" + Filename + "\"";
                _gpsLongitudeAsString = ReadToolResults(args);
                _gpsLongitudeAsString = _gpsLongitudeAsString.Replace('\r', ' ');
                _gpsLongitudeAsString = _gpsLongitudeAsString.Replace('\n', ' ');
                _gpsLongitudeAsString = _gpsLongitudeAsString.Trim();
                // Because stderr is appended after stdout, a run that prints only a warning
                // returns text that starts with it. ToLower makes the test ignore case. Such a
                // value is logged and dropped.
                if (_gpsLongitudeAsString.ToLower().StartsWith("warn"))
                {
                    Logger.Warn("Problem beim Ermitteln der GPS Longitude aus Datei " + Filename + ": " + _gpsLongitudeAsString);
                    _gpsLongitudeAsString = "";
                }

                args = "-S -s -n ";

                if (_indexCharacterSet > 0)
                {
                    args += "-charset " + characterSets[_indexCharacterSet] + " ";
                    args += "-charset exif=" + characterSets[0] + " ";
                }

                args += "-gpslatitude \"" + Filename + "\"";
                _gpsLatitudeAsString = ReadToolResults(args);
                _gpsLatitudeAsString = _gpsLatitudeAsString.Replace('\r', ' ');
                _gpsLatitudeAsString = _gpsLatitudeAsString.Replace('\n', ' ');
                _gpsLatitudeAsString = _gpsLatitudeAsString.Trim();
                if (_gpsLatitudeAsString.ToLower().StartsWith("warn"))
                {
                    Logger.Warn("Problem beim Ermitteln der GPS Latitude aus Datei " + Filename + ": " + _gpsLatitudeAsString);
                    _gpsLatitudeAsString = "";
                }

                args = "-S -s -n ";

                if (_indexCharacterSet > 0)
                {
                    args += "-charset " + characterSets[_indexCharacterSet] + " ";
                    args += "-charset exif=" + characterSets[0] + " ";
                }

                args += "-gpsaltitude \"" + Filename + "\"";
                _gpsAltitudeAsString = ReadToolResults(args);
                _gpsAltitudeAsString = _gpsAltitudeAsString.Replace('\r', ' ');
                _gpsAltitudeAsString = _gpsAltitudeAsString.Replace('\n', ' ');
                _gpsAltitudeAsString = _gpsAltitudeAsString.Trim();
                if (_gpsAltitudeAsString.ToLower().StartsWith("warn"))
                {
                    Logger.Warn("Problem beim Ermitteln der GPS Altitude aus Datei " + Filename + ": " + _gpsAltitudeAsString);
                    _gpsAltitudeAsString = "";
                }

                args = "-S -s -n ";

                if (_indexCharacterSet > 0)
                {
                    args += "-charset " + characterSets[_indexCharacterSet] + " ";
                    args += "-charset exif=" + characterSets[0] + " ";
                }

                args += "-gpsimgdirection \"" + Filename + "\"";
                _gpsImgDirectionAsString = ReadToolResults(args);
                _gpsImgDirectionAsString = _gpsImgDirectionAsString.Replace('\r', ' ');
                _gpsImgDirectionAsString = _gpsImgDirectionAsString.Replace('\n', ' ');
                _gpsImgDirectionAsString = _gpsImgDirectionAsString.Trim();
                if (_gpsImgDirectionAsString.ToLower().StartsWith("warn"))
                {
                    Logger.Warn("Problem beim Ermitteln der GPS Img Direction aus Datei " + Filename + ": " + _gpsImgDirectionAsString);
                    _gpsImgDirectionAsString = "";
                }

                // Only latitude and longitude decide the result. A file that has both but no
                // altitude returns true, and GPSAltitudeAsString stays empty.
                return (!String.IsNullOrEmpty(_gpsLatitudeAsString) && !String.IsNullOrEmpty(_gpsLongitudeAsString));
            }
        }

        /// <summary>
        /// Runs on its own thread. ReadToEnd blocks until the process closes stderr.
        /// </summary>
        private void CheckErrorsOfToolThread()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_activeProcess != null)
                {
                    _stdErr = _activeProcess.StandardError.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// The stdout counterpart of the stderr reader, started alongside it so the two streams are
        /// read at the same time.
        /// </summary>
        private void CheckOutputOfToolThread()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_activeProcess != null)
                {
                    _stdOut = _activeProcess.StandardOutput.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Starts the tool once with args, waits for it to exit and returns its whole output as one
        /// string. Analyze, GetGPSData and TimeShift all go through here.
        /// </summary>
        private string ReadToolResults(string args)
        {
            using (LogManager.GetTracer(Logger))
            {
                _processStartInfo = new ProcessStartInfo(ToolPath, args)
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                // Both streams are drained on separate threads while this thread waits. This keeps
                // the child from stalling on a full pipe buffer that nobody is reading, which
                // would otherwise block WaitForExit.
                var stdError = new Thread(CheckErrorsOfToolThread);
                var stdOutput = new Thread(CheckOutputOfToolThread);

                _activeProcess = Process.Start(_processStartInfo);

                if (_processStartInfo.RedirectStandardError)
                {
                    stdError.Start();
                }
                if (_processStartInfo.RedirectStandardOutput)
                {
                    stdOutput.Start();
                }
                // Null-conditional because Process.Start can return null. In that case the reader
                // threads see no process and return at once.
                _activeProcess?.WaitForExit();

                // Both joins have to finish before _stdOut and _stdErr are read, since the threads
                // write those fields.
                stdError.Join();
                stdOutput.Join();

                // No separator goes between the two streams, so a last stdout line without a line
                // break runs straight into the first stderr line.
                return _stdOut + _stdErr;
            }
        }

        /// <summary>
        /// Does an exact, case-sensitive search through CharacterSets. "Greek" gives index 4, while
        /// an unknown or differently cased name falls back to 0 (UTF8). The choice takes effect on
        /// the next Analyze or GetGPSData run and leaves lists that were already read unchanged.
        /// </summary>
        public static void SetCharacterSet(string charset)
        {
            using (LogManager.GetTracer(Logger))
            {
                int index = 0;
                _indexCharacterSet = 0;
                foreach (string cs in CharacterSets)
                {
                    if (cs == charset)
                    {
                        _indexCharacterSet = index;
                        break;
                    }
                    index++;
                }

                Logger.Info("Gewählter Characterset: " + CharacterSets[_indexCharacterSet]);
            }
        }

        /// <summary>
        /// Same effect as SetCharacterSet with an unknown name: back to UTF8, so no charset
        /// arguments are passed.
        /// </summary>
        public static void ResetSetCharacterSet()
        {
            using (LogManager.GetTracer(Logger))
            {
                _indexCharacterSet = 0;
                Logger.Info("Gewählter Characterset: " + CharacterSets[_indexCharacterSet]);
            }
        }

        /// <summary>
        /// Changes DateTimeOriginal in the file itself through one tool run, overwriting the file,
        /// and logs whether the tool reported success.
        /// </summary>
        public void TimeShift(int years, int months, int days, int hours, int minutes, int seconds)
        {
            using (LogManager.GetTracer(Logger))
            {
                // If any single component is negative, the "-=" form is used and all six
                // components are then multiplied by -1.
                bool neg = (years < 0) || (months < 0) || (days < 0) || (hours < 0) || (minutes < 0) || (seconds < 0);
                bool zero = (years == 0) && (months == 0) && (days == 0) && (hours == 0) && (minutes == 0) && (seconds == 0);
                string par = neg ? "\"-DateTimeOriginal-=" : "\"-DateTimeOriginal+=";
                if (neg)
                {
                    years *= -1;
                    months *= -1;
                    days *= -1;
                    hours *= -1;
                    minutes *= -1;
                    seconds *= -1;
                }
                // When every offset is zero, DateTimeOriginal is set to the CreateDate from the
                // current list. Quotes are removed from that value so it cannot close the quoted
                // argument early. An empty CreateDate gives an empty value.
                if (zero)
                {
                    par = "\"-DateTimeOriginal=" + (CreateDate ?? String.Empty).Replace("\"", String.Empty) + "\" ";
                }
                else
                {
                    // For (0, 0, 1, 2, 30, 0) this builds "-DateTimeOriginal+=0:0:1 2:30:0" in
                    // quotes, followed by the quoted file name.
                    par += years + ":" + months + ":" + days;
                    par += " " + hours + ":" + minutes + ":" + seconds + "\" ";
                }
                par += "\"" + Filename + "\" -overwrite_original";

                // The tag list is not re-read afterwards, so DateTimeOriginal still returns the
                // old value until Filename is set again.
                string result = ReadToolResults(par);

                result = result.Replace('\r', ' ');
                result = result.Replace('\n', ' ');
                result = result.Replace("  ", " ");
                result = result.Trim();
                // Success is judged only by this exact text, after line breaks become spaces and
                // double spaces are collapsed. Any other output, including an added warning, is
                // logged as a problem.
                if (result != "1 image files updated")
                {
                    Logger.Warn("Problem beim Timeshft: " + par + " liefert: " + result);
                    return;
                }

                Logger.Info("Timeshift: " + par + " liefert: " + result);
            }
        }

        /// <summary>
        ///     Liefert die Dateiendung einer Datei in kleinen Buchstaben ohne Trennzeichen
        /// </summary>
        /// <param name="filename"></param>
        private static string GetFileExtension(string filename)
        {
            // Path.GetExtension keeps the dot, so "IMG.JPG" gives ".JPG", which then becomes
            // "jpg".
            string ext = Path.GetExtension(filename);
            // no extension
            if (String.IsNullOrEmpty(ext))
            {
                return String.Empty;
            }

            // stimmt, nur Kleinbuchstaben
            ext = ext.ToLower();

            // Trennzeichen weg
            ext = ext.Substring(1);
            return ext;
        }

        /// <summary>
        ///     Untersucht ob ein Datei mit einem bestimmten Element aus dem JPG-Array endet
        /// </summary>
        /// <param name="array"></param>
        /// <param name="item"></param>
        private static bool ContainsString(string[] array, string item)
        {
            // The lookup is case-sensitive, so callers pass the lower-cased extension. An empty
            // item never matches.
            return !String.IsNullOrEmpty(item) && (Array.IndexOf(array, item) > -1);
        }

        /// <summary>
        ///     Analysiert den Dateityp und liefert eine üblich Bezeichung aus der neutralen Dateityp- u Endungsabbildung. Bei
        ///     unbekanntem Dateityp wird die Dateiendung als Typbezeichung geliefert.
        ///     Diese Funktion ist on the fly, der eigentliche File Type wird beim Indizieren von der exiftool ermittelt .
        /// </summary>
        /// <param name="filename"></param>
        public static string GetFileTypeName(string filename)
        {
            if (String.IsNullOrEmpty(filename))
            {
                return String.Empty;
            }

            // "C:\pics\" has an empty name and ".hidden" is all extension, so both give "???".
            // "clip.MOV" gives "Video", "notes.txt" gives "txt", and a name with no extension
            // gives an empty string.
            string justname = Path.GetFileNameWithoutExtension(filename);
            // keine Datei, nur Laufwerk oder Pfad
            if (String.IsNullOrEmpty(justname) || justname.StartsWith("."))
            {
                return "???";
            }

            string ext = GetFileExtension(filename);

            if (ContainsString(_imageExtensions, ext))
            {
                return "Bild";
            }
            if (ContainsString(_rawExtensions, ext))
            {
                return "Raw";
            }
            if (ContainsString(_videoExtensions, ext))
            {
                return "Video";
            }
            return ext;
        }


        /// <summary>
        /// Runs Analyze once for each character set and collects entries of the form
        /// "set#tag#value", for example "Greek#Title#" followed by the value read under that set.
        /// Each pass rewrites the shared static index.
        /// </summary>
        public IEnumerable<string> GetTagInAllFonts(string tagName)
        {
            using (LogManager.GetTracer(Logger))
            {
                var resultList = new List<string>();

                int saveSet = _indexCharacterSet;
                for (int n = 0; n < CharacterSets.Length; n++)
                {
                    _indexCharacterSet = n;
                    Analyze();
                    string tagvalue = GetTagByNameIgnoreCase(tagName);
                    string setcmd = CharacterSets[n];
                    resultList.Add(setcmd + "#" + tagName + "#" + tagvalue);
                }
                // Only the index is restored here. The list still holds the tags read with the
                // last entry of CharacterSets until Analyze runs again.
                _indexCharacterSet = saveSet;
                return resultList;
            }
        }


        /// <summary>
        ///     Returns a value for a paticular attribute. if the attribute is not present an empty string is returned.
        /// </summary>
        /// <param name="exifTagName">Name of the wanted attribute.</param>
        /// <returns></returns>
        public string GetTagByNameIgnoreCase(string exifTagName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Attributes present?
                if (!HasMetaData)
                {
                    return String.Empty;
                }

                // try the simple shot, assuming an alphabetically ordered list
                ExifTagItem eti = this[0];
                // The first item is tested before the loop. Items are in the tool's output order,
                // so the first match in that order wins.
                if (!eti.Name.Equals(exifTagName, StringComparison.OrdinalIgnoreCase))
                {
                    // the names of the tag items, find the right one
                    foreach (ExifTagItem xf in this)
                    {
                        if (!xf.Name.Equals(exifTagName, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        eti = xf;
                        break;
                    }
                }

                // This check is needed because eti stays the first item when the loop finds no
                // match. The check then fails and an empty string is returned.
                if (eti.Name.Equals(exifTagName, StringComparison.OrdinalIgnoreCase))
                {
                    return eti.Value.Trim();
                }

                return String.Empty;
            }
        }

        /// <summary>
        ///     Returns a string of unique value for all instances of attributes matching by name. if the attribute is not found an
        ///     empty string is returned.
        /// </summary>
        /// <param name="exifTagName">Name of the wanted attribute.</param>
        /// <returns></returns>
        public string GetTagsByNameIgnoreCase(string exifTagName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Attributes present?
                if (!HasMetaData)
                {
                    return String.Empty;
                }

                // all the values
                var valueList = new List<string>();

                // all the instances of the tag item by name
                foreach (ExifTagItem xf in this)
                {
                    if (!xf.Name.Equals(exifTagName, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    string entry = xf.Value.Trim();
                    // Values are compared after trimming and with case, so "Canon", " Canon " and
                    // "canon" give "Canon,canon".
                    if (valueList.Contains(entry))
                    {
                        continue;
                    }

                    valueList.Add(entry);
                }
                if (valueList.Count <= 0)
                {
                    return String.Empty;
                }

                // Values are joined with a bare comma in first-seen order, so a value that itself
                // contains a comma cannot be told apart afterwards.
                string reslist = String.Empty;
                // create a comma seperated listing of all the possible values
                foreach (string value in valueList)
                {
                    if (String.IsNullOrEmpty(reslist))
                    {
                        reslist = value;
                    }
                    else
                    {
                        reslist += "," + value;
                    }
                }

                return reslist;
            }
        }


        /// <summary>
        ///     Returns a value for a paticular attribute and section. if the attribute is not present an empty string is returned.
        /// </summary>
        /// <param name="tagName">Name of the wanted attribute.</param>
        /// <param name="tagSection">Name of the wanted section with the wanted attribute.</param>
        /// <returns></returns>
        public string GetTagByNameAndSectionIgnoreCase(string tagName, string tagSection)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Attributes present?
                if (!HasMetaData)
                {
                    return String.Empty;
                }

                // try the simple shot, assuming an alphabetically ordered list
                ExifTagItem eti = this[0];
                // Name and group must both match, each ignoring case. As in
                // GetTagByNameIgnoreCase, the fallback to the first item makes the final check
                // necessary.
                if (!eti.Name.Equals(tagName, StringComparison.OrdinalIgnoreCase) ||
                    !eti.Group.Equals(tagSection, StringComparison.OrdinalIgnoreCase))
                {
                    // the names of the tag items, find the right one
                    foreach (ExifTagItem xf in this)
                    {
                        if (!xf.Name.Equals(tagName, StringComparison.OrdinalIgnoreCase) ||
                            !xf.Group.Equals(tagSection, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        eti = xf;
                        break;
                    }
                }

                // do we have the answer to our question?
                if (eti.Name.Equals(tagName, StringComparison.OrdinalIgnoreCase) &&
                    eti.Group.Equals(tagSection, StringComparison.OrdinalIgnoreCase))
                {
                    return eti.Value.Trim();
                }

                return String.Empty;
            }
        }


        /// <summary>
        /// The order of this array defines the indices used by SetCharacterSet, GetTagInAllFonts
        /// and CurrentCharacterSetIndex.
        /// </summary>
        public static string[] CharacterSets => characterSets;

        public static int CurrentCharacterSetIndex => _indexCharacterSet;

        public bool HasMetaData
        {
            // True as soon as the last Analyze added at least one line.
            get { using (LogManager.GetTracer(Logger)) { return Count > 0; } }
        }

        public bool HasFileData
        {
            // MoveNext on the lazy FileData iterator stops at the first matching item, so the list
            // is scanned only up to that item. The same holds for the other Has properties below.
            get { using (LogManager.GetTracer(Logger)) { return FileData.GetEnumerator().MoveNext(); } }
        }

        public bool HasExifData
        {
            get { using (LogManager.GetTracer(Logger)) { return ExifData.GetEnumerator().MoveNext(); } }
        }

        public bool HasGpsData
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    // Depends on GPSLatitude and GPSLongitude parsing. A value the parser rejects
                    // is logged as an error on every access and makes this false.
                    return GPSLatitude != null && !String.IsNullOrEmpty(GPSLatitudeRef) && GPSLongitude != null && !String.IsNullOrEmpty(GPSLongitudeRef);
                }
            }
        }

        public bool HasXmpData
        {
            get { using (LogManager.GetTracer(Logger)) { return XmpData.GetEnumerator().MoveNext(); } }
        }

        public bool HasMakerNotesData
        {
            get { using (LogManager.GetTracer(Logger)) { return MakerNotesData.GetEnumerator().MoveNext(); } }
        }

        public bool HasCompositeData
        {
            get { using (LogManager.GetTracer(Logger)) { return CompositeData.GetEnumerator().MoveNext(); } }
        }

        /// <summary>
        /// The group properties filter the list lazily by group name, ignoring case. Changing the
        /// list while one of them is being enumerated makes the List enumerator throw.
        /// </summary>
        public IEnumerable<ExifTagItem> FileData
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    foreach (ExifTagItem item in this)
                    {
                        if (item.Group.Equals("File", StringComparison.OrdinalIgnoreCase))
                        {
                            yield return item;
                        }
                    }
                }
            }
        }

        public IEnumerable<ExifTagItem> ExifData
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    foreach (ExifTagItem item in this)
                    {
                        if (item.Group.Equals("Exif", StringComparison.OrdinalIgnoreCase))
                        {
                            yield return item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selected by the "GPS" prefix of the tag name, not by group, so GPS tags from any group
        /// are included.
        /// </summary>
        public IEnumerable<ExifTagItem> GpsData
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    foreach (ExifTagItem item in this)
                    {
                        if (item.Name.StartsWith("GPS", StringComparison.OrdinalIgnoreCase))
                        {
                            yield return item;
                        }
                    }
                }
            }
        }


        public IEnumerable<ExifTagItem> XmpData
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    foreach (ExifTagItem item in this)
                    {
                        if (item.Group.Equals("Xmp", StringComparison.OrdinalIgnoreCase))
                        {
                            yield return item;
                        }
                    }
                }
            }
        }

        public IEnumerable<ExifTagItem> MakerNotesData
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    foreach (ExifTagItem item in this)
                    {
                        if (item.Group.Equals("MakerNotes", StringComparison.OrdinalIgnoreCase))
                        {
                            yield return item;
                        }
                    }
                }
            }
        }

        public IEnumerable<ExifTagItem> CompositeData
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    foreach (ExifTagItem item in this)
                    {
                        if (item.Group.Equals("Composite", StringComparison.OrdinalIgnoreCase))
                        {
                            yield return item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a boxed double[3] of degrees, minutes and seconds, or null when the tag is
        /// missing or cannot be parsed. Callers have to cast the result to double[].
        /// </summary>
        public object GPSLatitude
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    // "52 deg 28' 0.75\""
                    string gps = GetTagByNameIgnoreCase("GPSLatitude");
                    if (!String.IsNullOrEmpty(gps))
                    {
                        try
                        {
                            // Expects the form shown above: tmp[1] is "deg", and the last
                            // character of tmp[2] and tmp[3] (the ' or ") is removed. The length
                            // guards do not cover tmp[2] or tmp[3]. Minutes and seconds use the
                            // invariant culture, and any failure is logged and yields null.
                            var tmp = gps.Split(new[] { ' ' });
                            var res = new[] { 0D, 0D, 0D };
                            if (tmp.Length > 0)
                            {
                                // Degrees are parsed with the current culture, unlike minutes and
                                // seconds.
                                res[0] = double.Parse(tmp[0]);
                            }
                            if (tmp.Length > 1)
                            {
                                res[1] = double.Parse(tmp[2].Remove(tmp[2].Length - 1), CultureInfo.InvariantCulture);
                            }
                            if (tmp.Length > 2)
                            {
                                res[2] = double.Parse(tmp[3].Remove(tmp[3].Length - 1), CultureInfo.InvariantCulture);
                            }

                            return res;
                        }
                        catch (Exception e)
                        {
                            Logger.Error("Fehler beim Zugriff auf GPSLatitude: " + e.Message);
                        }
                    }
                    return null;
                }
            }
        }

        public string GPSLatitudeRef
        {
            get { using (LogManager.GetTracer(Logger)) { return GetTagByNameIgnoreCase("GPSLatitudeRef"); } }
        }

        /// <summary>
        /// Parsed the same way as GPSLatitude. For example 13 deg 24' 36.5" gives {13, 24, 36.5}.
        /// </summary>
        public object GPSLongitude
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    string gps = GetTagByNameIgnoreCase("GPSLongitude");
                    if (!String.IsNullOrEmpty(gps))
                    {
                        try
                        {
                            var tmp = gps.Split(new[] { ' ' });
                            var res = new[] { 0D, 0D, 0D };
                            if (tmp.Length > 0)
                            {
                                res[0] = double.Parse(tmp[0]);
                            }
                            if (tmp.Length > 1)
                            {
                                res[1] = double.Parse(tmp[2].Remove(tmp[2].Length - 1), CultureInfo.InvariantCulture);
                            }
                            if (tmp.Length > 2)
                            {
                                res[2] = double.Parse(tmp[3].Remove(tmp[3].Length - 1), CultureInfo.InvariantCulture);
                            }

                            return res;
                        }
                        catch (Exception e)
                        {
                            Logger.Error("Fehler beim Zugriff auf GPSLongitude: " + e.Message);
                        }
                    }
                    return null;
                }
            }
        }

        public string GPSLongitudeRef
        {
            get { using (LogManager.GetTracer(Logger)) { return GetTagByNameIgnoreCase("GPSLongitudeRef"); } }
        }

        public string DateTimeOriginal
        {
            get { using (LogManager.GetTracer(Logger)) { return GetTagByNameIgnoreCase("DateTimeOriginal"); } }
        }

        /// <summary>
        /// Read from the list of the last Analyze. TimeShift uses it as the reset value when all
        /// offsets are zero.
        /// </summary>
        public string CreateDate
        {
            get { using (LogManager.GetTracer(Logger)) { return GetTagByNameIgnoreCase("CreateDate"); } }
        }

        public string Filename
        {
            get { using (LogManager.GetTracer(Logger)) { return _filename; } }
            // A non-empty name of a missing file is logged and ignored, which keeps the previous
            // name and list. Null or empty is accepted and clears the list. Every accepted
            // assignment, even of the same name, runs the tool again.
            set
            {
                using (LogManager.GetTracer(Logger))
                {
                    // unvallide filename
                    if (!String.IsNullOrEmpty(value) && !File.Exists(value))
                    {
                        Logger.Error("Ungültige Datei: " + value);
                        return;
                    }

                    _filename = value;
                    Analyze();
                }
            }
        }

        /// <summary>
        /// Filled only by GetGPSData, and empty until that method has been called.
        /// </summary>
        public string GPSLatitudeAsString => _gpsLatitudeAsString;

        public string GPSAltitudeAsString => _gpsAltitudeAsString;

        public string GPSLongitudeAsString => _gpsLongitudeAsString;
        public string GPSImgDirectionAsString => _gpsImgDirectionAsString;
    }
}
