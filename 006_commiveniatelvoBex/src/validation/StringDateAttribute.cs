/*
 * Checks that a field's text is a date. When the checked control sits inside a DateControl, it
 * uses that control's own syntax check; otherwise it parses the text with DateInformation. Both
 * IsValid and CreateMessageTemplate test the parent against DateControl, so the message matches
 * the kind of check that ran.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.date;

namespace com.mivenia.telvoBex.validation
{
	/// <summary>
	/// Prüft, ob der angegebene Text ein gültiger DateTimeString ist
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class StringDateAttribute : TelvoBexAttribute
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(StringDateAttribute));


		#region Methods

		#region TelvoBexAttribute Members

		/// <summary>
		///     Erstellt den Fehlermeldungskern.
		/// </summary>
		/// <returns>Die zusammengebauten Zeichenkette.</returns>
		public override string CreateMessageTemplate() {
			using (LogManager.GetTracer(Logger)) {
				string message;

				// The message reads the Control property that IsValid assigns. When its parent is
				// a DateControl, that control's current Content is written into the text itself
				// instead of going through the {1} placeholder.
				DateControl dc = Control.Parent as DateControl;

				if (dc != null)
				{
					message = "Die für {0} eingegebene Zeichenkette " + System.Environment.NewLine;
					message += "mit aktuellem Wert" + System.Environment.NewLine;
					message += "'" + dc.Content + "'" + System.Environment.NewLine;
					message += "ist kein gültiges Datum.";
				} else
				{					
					message = "Die für {0} eingegebene Zeichenkette " + System.Environment.NewLine;
					message += "mit aktuellem Wert" + System.Environment.NewLine;
					message += "'{1}'" + System.Environment.NewLine;
					message += "ist kein gültiges Datum.";
				}

				return message;
			}
		}

		/// <summary>
		///     Die Methode prüft ein Control auf Fehlerhaftigkeit.
		/// </summary>
		/// <param name="control">Das Control, welches geprüft werden soll.</param>
		/// <returns>Bei erfolgreicher Validierung wahr, ansonsten falsch.</returns>
		public override bool IsValid(Control control)
		{
		    using (LogManager.GetTracer(Logger)) {				
			
    		   Control = control;
    
                // A DateControl parent decides validity through HasSyntaxError alone, so empty
                // inner text gets no special treatment on this path.
                DateControl dc = control.Parent as DateControl;

                if (dc != null)
                {                
                    return !dc.HasSyntaxError;                    
                }
                else
                {   
                    // Null or empty text counts as valid, so this attribute never rejects an
                    // unfilled field.
                    if (string.IsNullOrEmpty(control.Text))
                    {
                        return true;
                    }

                    string strValue = control.Text;
        		    // The text is valid exactly when the DateInformation built from it differs
        		    // from DateInformation.None.
        		    DateInformation di = new DateInformation(strValue);

        		    return string.IsNullOrEmpty(strValue) || di != DateInformation.None;
                }
            }
		}

		#endregion

		#endregion
	}
}
