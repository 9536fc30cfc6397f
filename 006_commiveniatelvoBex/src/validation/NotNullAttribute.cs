using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{
    /// <summary>
    ///     Prüft, ob der Inhalt der beschriebenen Eigenschaft nicht leerer ist.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NotNullAttribute : TelvoBexAttribute
    {
        #region Felder

        /// <summary>
        /// Despite the name, the check is on empty text, not only on null.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (NotNullAttribute));

        #endregion

        public override string CreateMessageTemplate()
        {
            using (LogManager.GetTracer(Logger))
            {
                return
                    @"Die Einstellung {0} mit aktuellem Wert '{1}' erfordert eine Eingabe und darf nicht leer gelassen werden.";
            }
        }

        public override bool IsValid(Control control)
        {
            using (LogManager.GetTracer(Logger))
            {
                Control = control;
                // Empty string and null both fail; whitespace alone passes.
                return !String.IsNullOrEmpty(control.Text);
            }
        }
    }
}
