using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.setting;

namespace com.mivenia.telvoBex.validation
{
    /// <summary>
    ///     Prüft die Groß-/Kleinschreibung des ersten Buchstabens der Eigenschaft.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringCaseAttribute : TelvoBexAttribute
    {
        /// <summary>
        /// True demands an uppercase first character, false a lowercase one.
        /// </summary>
        public bool NeedsUppercase { get; private set; }
        #region Felder

        private static readonly ILog Logger = LogManager.GetLogger(typeof (StringCaseAttribute));

        #endregion

        #region c'tors

        public StringCaseAttribute(bool needsUppercase)
        {
            using (LogManager.GetTracer(Logger))
            {
                NeedsUppercase = needsUppercase;
            }
        }

        #endregion

        public override string CreateMessageTemplate()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only {0} and {1} are used, so the base GetMessage is enough.
                return NeedsUppercase
                           ? @"Die für {0} eingegebene Zeichenkette " + Environment.NewLine + "mit aktuellem Wert" +
                             Environment.NewLine + "'{1}'" + Environment.NewLine +
                             "muss mit Grossbuchstaben beginnen."
                           : @"Die für {0} eingegebene Zeichenkette " + Environment.NewLine + "mit aktuellem Wert" +
                             Environment.NewLine + "'{1}'" + Environment.NewLine +
                             "muss mit Kleinbuchstaben beginnen";
            }
        }

        public override bool IsValid(Control control)
        {
            using (LogManager.GetTracer(Logger))
            {
                Control = control;
                // Empty text is valid; the inner IsNullOrEmpty repeats this check. Only the first
                // character counts, so a leading digit or space fails in either mode because
                // Char.IsUpper and Char.IsLower are both false for it.
                if (!String.IsNullOrEmpty(control.Text))
                {
                    string text = control.Text;
                    return String.IsNullOrEmpty(text) || (NeedsUppercase ? Char.IsUpper(text[0]) : Char.IsLower(text[0]));
                }
                return true;
            }
        }
    }
}
