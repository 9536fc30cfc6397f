using System;
using System.IO;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.context;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{
    /// <summary>
    ///     Prüft, ob der Inhalt der beschriebenen Eigenschaft eine derzeit existierenden oder notfalls erzeugbare
    ///     Datei (direkt am lokalen Filesystem) beschreibt.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FileMustExistAttribute : TelvoBexAttribute
    {
        #region Felder

        /// <summary>
        /// Both path rules share the length default of DirectoryMustExistAttribute.MaxPath.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (FileMustExistAttribute));

        #endregion

        #region Eigenschaften

        public bool OnlyPathMustExist { get; }
        public int MaxPathLength { get; }

        #endregion

        #region c'tors

        public FileMustExistAttribute(bool onlyPathMustExist, int maxLength)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnlyPathMustExist = onlyPathMustExist;
                MaxPathLength = maxLength;
            }
        }

        public FileMustExistAttribute(bool onlyPathMustExist)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnlyPathMustExist = onlyPathMustExist;
                MaxPathLength = DirectoryMustExistAttribute.MaxPath;
            }
        }

        public FileMustExistAttribute()
        {
            using (LogManager.GetTracer(Logger))
            {
                OnlyPathMustExist = false;
                MaxPathLength = DirectoryMustExistAttribute.MaxPath;
            }
        }

        #endregion

        public override string CreateMessageTemplate()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Placeholders: {0} caption, {1} current value, {2} length limit when one is set.
                string MessageTemplate = @"Die Einstellung {0} mit dem Wert " + Environment.NewLine + "'{1}'" +
                                         Environment.NewLine +
                                         "muss ";
                if (OnlyPathMustExist)
                {
                    MessageTemplate += " den vollständigen Pfad auf eine mögliche Datei im existierenden Verzeichnis enthalten.";
                }
                else
                {
                    MessageTemplate += " den vollständigen Pfad auf eine existierende Datei enthalten.";
                }
                if (MaxPathLength > 0)
                {
                    MessageTemplate = MessageTemplate + Environment.NewLine + "Pfade dürfen maximal {2} Zeichen lang sein.";
                }
                return MessageTemplate;
            }
        }

        public override bool IsValid(Control control)
        {
            using (LogManager.GetTracer(Logger))
            {
                Control = control;
                // Same admin bypass as in DirectoryMustExistAttribute: no filesystem checks for
                // another user's settings.
                if (SimpleContext.InContextOf("FilesystemChangesByAdmin"))
                {
                    Logger.InfoFormat(@"Es erfolgt keine Dateisystemprüfung, da der aktuelle SuperUser Einstellungen für einen anderen User speichert.");
                    return true;
                }
                // Empty input passes; a value that consists only of whitespace is rejected below.
                if (String.IsNullOrEmpty(control.Text))
                {
                    return true;
                }
                else
                {
                    if (control.Text.IsNullOrWhitespace())
                    {
                        return false;
                    }
                    // The length is measured on the unexpanded text, unlike
                    // DirectoryMustExistAttribute, which measures after expansion.
                    if (MaxPathLength > 0 && control.Text.Length > MaxPathLength)
                    {
                        return false;
                    }
                    if (OnlyPathMustExist)
                    {
                        // Only the folder is checked, so the file itself may still be created
                        // later; a bare file name yields an empty directory name and fails.
                        try
                        {
                            string path = Path.GetDirectoryName(Environment.ExpandEnvironmentVariables(control.Text));
                            return !String.IsNullOrEmpty(path) && Directory.Exists(path);
                        }
                        catch (ArgumentException)
                        {
                            return false;
                        }
                    }
                    return File.Exists(Environment.ExpandEnvironmentVariables(control.Text));
                }
            }
        }

        public override string GetMessage(Control control)
        {
            using (LogManager.GetTracer(Logger))
            {
                Control = control;
                return MaxPathLength > 0
                           ? String.Format(MessageTemplate, Caption, CurrentValue, MaxPathLength)
                           : String.Format(MessageTemplate, Caption, CurrentValue);
            }
        }
    }
}
