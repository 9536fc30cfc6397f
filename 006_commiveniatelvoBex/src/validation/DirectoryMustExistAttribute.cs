using System;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.context;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{
    /// <summary>
    ///     Prüft, ob der Inhalt der beschriebenen Eigenschaft ein derzeit existierendes Verzeichnis
    ///     (direkt am lokalen Filesystem) referenziert.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DirectoryMustExistAttribute : TelvoBexAttribute
    {
        /// <summary>
        /// Default length limit used by the constructors that take no maxLen;
        /// FileMustExistAttribute also reuses it. A value of zero or below disables the length
        /// check and the length line in the message.
        /// </summary>
        public const int MaxPath = 254;
        #region Felder

        private static readonly ILog Logger = LogManager.GetLogger(typeof (DirectoryMustExistAttribute));

        /// <summary>
        ///     Hilfsvariable beim Rendern der Fehlermeldung im Falle AllowMultiPathes.
        /// </summary>
        private string _problemValue;

        /// <summary>
        /// Reason text for the first failing path in multi-path mode, filled by IsValid and
        /// rendered as placeholder {4}.
        /// </summary>
        private string _problem;

        #endregion

        #region Eigenschaften

        public bool NeedsLocalFilesystem { get; private set; }
        public bool AllowMultiPathes { get; private set; }
        public bool NeedsTrailingSlash { get; private set; }
        public int MaxPathLength { get; private set; }

        #endregion

        #region c'tors

        /// <summary>
        /// A maxLen of zero or less turns off the length check entirely.
        /// </summary>
        public DirectoryMustExistAttribute(bool needsLocalFilesystem, bool allowMultiPathes, bool needsTrailingSlash, int maxLen)
        {
            using (LogManager.GetTracer(Logger))
            {
                AllowMultiPathes = allowMultiPathes;
                NeedsLocalFilesystem = needsLocalFilesystem;
                NeedsTrailingSlash = needsTrailingSlash;
                MaxPathLength = maxLen;
            }
        }

        public DirectoryMustExistAttribute(bool needsLocalFilesystem, bool allowMultiPathes, bool needsTrailingSlash)
        {
            using (LogManager.GetTracer(Logger))
            {
                AllowMultiPathes = allowMultiPathes;
                NeedsLocalFilesystem = needsLocalFilesystem;
                NeedsTrailingSlash = needsTrailingSlash;
                MaxPathLength = MaxPath;
            }
        }

        public DirectoryMustExistAttribute()
        {
            using (LogManager.GetTracer(Logger))
            {
                NeedsLocalFilesystem = false;
                AllowMultiPathes = false;
                NeedsTrailingSlash = false;
                MaxPathLength = MaxPath;
            }
        }

        #endregion

        public override string CreateMessageTemplate()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Placeholders: {0} caption, {1} current value; later lines add {2} to {4}
                // depending on the flags, and GetMessage must pass arguments in the same
                // positions.
                string MessageTemplate = @"Die Einstellung {0} mit dem Wert " + Environment.NewLine + "'{1}'" +
                                         Environment.NewLine +
                                         "muss ein";
                if (AllowMultiPathes)
                {
                    MessageTemplate += " oder mehrere durch ; getrennte existierende Verzeichnisse enthalten.";
                }
                else
                {
                    MessageTemplate += " existierendes Verzeichnis enthalten.";
                }
                if (NeedsLocalFilesystem)
                {
                    MessageTemplate = MessageTemplate + Environment.NewLine + "UNC-Pfade sind nicht erlaubt.";
                }
                if (NeedsTrailingSlash)
                {
                    MessageTemplate = MessageTemplate + Environment.NewLine + @"Pfadangaben müssen mit Backslash (\) enden.";
                }
                // In multi-path mode {2} is the offending single path and {3} the limit, so the
                // limit moves from {2} to {3} compared with single-path mode.
                if (AllowMultiPathes)
                {
                    if (MaxPathLength > 0)
                    {
                        MessageTemplate = MessageTemplate + Environment.NewLine + "Pfade dürfen maximal {3} Zeichen lang sein.";
                        MessageTemplate = MessageTemplate + Environment.NewLine + Environment.NewLine + "Problematischer Wert: '{2}'.";
                        MessageTemplate = MessageTemplate + Environment.NewLine + "Problem: {4}";
                    }
                    else
                    {
                        // Without a limit, {3} is still supplied as an empty string by GetMessage
                        // but not used in the template.
                        MessageTemplate = MessageTemplate + Environment.NewLine + Environment.NewLine + "Problematischer Wert: '{2}'.";
                        MessageTemplate = MessageTemplate + Environment.NewLine + "Problem: {4}";
                    }
                }
                else
                {
                    if (MaxPathLength > 0)
                    {
                        MessageTemplate = MessageTemplate + Environment.NewLine + "Pfade dürfen maximal {2} Zeichen lang sein.";
                    }
                }
                return MessageTemplate;
            }
        }

        /// <summary>
        /// Only meaningful after IsValid has run, because _problemValue and _problem are set there;
        /// before that they render as empty.
        /// </summary>
        public override string GetMessage(Control control)
        {
            using (LogManager.GetTracer(Logger))
            {
                Control = control;
                if (AllowMultiPathes)
                {
                    return MaxPathLength > 0
                               ? String.Format(MessageTemplate, Caption, CurrentValue, _problemValue,
                                               MaxPathLength, _problem)
                               : String.Format(MessageTemplate, Caption, CurrentValue, _problemValue, "",
                                               _problem);
                }
                return MaxPathLength > 0
                           ? String.Format(MessageTemplate, Caption, CurrentValue, MaxPathLength)
                           : String.Format(MessageTemplate, Caption, CurrentValue, "");
            }
        }

        public override bool IsValid(Control control)
        {
            using (LogManager.GetTracer(Logger))
            {
                Control = control;
                // While an admin saves settings for another user, the local filesystem says
                // nothing about that user's paths, so every check passes.
                if (SimpleContext.InContextOf("FilesystemChangesByAdmin"))
                {
                    Logger.InfoFormat(@"Es erfolgt keine Dateisystemprüfung, da der aktuelle SuperUser Einstellungen für einen anderen User speichert.");
                    return true;
                }
                // An empty field is accepted here; requiring a value is left to NotNullAttribute.
                if (String.IsNullOrEmpty(control.Text))
                {
                    return true;
                }
                else
                {
                    if (AllowMultiPathes)
                    {
                        // Checks stop at the first failing path; an empty segment, for example
                        // from a trailing ';', fails the existence check.
                        foreach (string path in control.Text.Split(new[] { ';' }))
                        {
                            // Checks run on the expanded value, so "%TEMP%\" is measured and
                            // tested after expansion, while the message shows the path as typed.
                            string expandedPath = Environment.ExpandEnvironmentVariables(path);
                            if (NeedsLocalFilesystem && expandedPath.IsUncPath())
                            {
                                _problemValue = path;
                                _problem = "Pfad ist nicht lokal.";
                                return false;
                            }
                            if (NeedsTrailingSlash && !expandedPath.EndsWith(@"\"))
                            {
                                _problemValue = path;
                                _problem = @"Pfad endet nicht mit \.";
                                return false;
                            }
                            if (MaxPathLength > 0 && expandedPath.Length > MaxPathLength)
                            {
                                _problemValue = path;
                                _problem = "Pfad ist zu lang: " + expandedPath.Length;
                                return false;
                            }
                            if (!System.IO.Directory.Exists(expandedPath))
                            {
                                _problemValue = path;
                                _problem = "Pfad existiert nicht.";
                                return false;
                            }
                        }
                        return true;
                    }
                    else
                    {
                        // Single-path mode records no problem details; the message only lists the
                        // rules.
                        string path = Environment.ExpandEnvironmentVariables(control.Text);
                        if (NeedsLocalFilesystem && path.IsUncPath())
                        {
                            return false;
                        }
                        if (NeedsTrailingSlash && !path.EndsWith(@"\"))
                        {
                            return false;
                        }
                        if (MaxPathLength > 0 && path.Length > MaxPathLength)
                        {
                            return false;
                        }
                        return System.IO.Directory.Exists(path);
                    }
                }
            }
        }
    }
}
