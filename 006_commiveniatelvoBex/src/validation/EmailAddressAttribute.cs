using System;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{
    /// <summary>
    ///     Prüft, ob der Inhalt der beschriebenen Eigenschaft leer oder eine gültige E-Mail-Adresse ist.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EmailAddressAttribute : TelvoBexAttribute
    {
        #region Felder

        private static readonly ILog Logger = LogManager.GetLogger(typeof (EmailAddressAttribute));

        #endregion

        public override string CreateMessageTemplate()
        {
            using (LogManager.GetTracer(Logger))
            {
                return @"Die Einstellung {0} mit aktuellem Wert '{1}' muss eine gültige E-Mail-Adresse enthalten.";
            }
        }

        public override bool IsValid(Control control)
        {
            using (LogManager.GetTracer(Logger))
            {
                Control = control;
                return String.IsNullOrEmpty(control.Text) || Email.IsEmail(control.Text);
            }
        }
    }
}
