using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{
	
	/// <summary>
	///     Kapselt einen nach oben hin offenen numerischen Wertebereich.
	///     Damit wird auch das gleichschluss zu ausgeschlossen bzw, zugelassen abgedeckt.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class LesserThanAttribute : TelvoBexAttribute
	{
		
		private static readonly ILog Logger = LogManager.GetLogger(typeof(LesserThanAttribute));

		/// <summary>
		///     Ruft die obere Grenze des erlaubten Bereichs ab.
		/// </summary>
		public object UpperBound { get; private set; }

		/// <summary>
		///     Ruft ab, ob die Schranke im Wertebereich liegen darf, falsch bei a &lt; x.
		/// </summary>
		public bool AllowEquality { get; private set; }

		/// <summary>
		///     Ruft ab, ob der Wert eine Ganzzahl sein muss.
		/// </summary>
		public bool NeedsInteger { get; private set; }

		/// <summary>
		///     Ruft ab, ob der Wert positiv sein muss.
		/// </summary>
		public bool NeedsPositive { get; private set; }

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="LesserThanAttribute" /> Klasse.
		/// </summary>
		/// <param name="upperBound">Die obere Grenze.</param>
		/// <param name="allowEquality">Bestimmt, ob der angegebene Wert Teil des Bereichs ist.</param>
		/// <param name="needsInteger">Bestimmt, ob der Werte vom Typ int sein muss.</param>
		/// <param name="needsPositive">Bestimmt, ob der Werte nur Wert aus dem positiven reellen Zahlenraum haben kann.</param>
		public LesserThanAttribute(object upperBound, bool allowEquality, bool needsInteger, bool needsPositive) {
			using (LogManager.GetTracer(Logger)) {
				this.UpperBound = upperBound;
				this.AllowEquality = allowEquality;
				this.NeedsInteger = needsInteger;
				this.NeedsPositive = needsPositive;
			}
		}

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="LesserThanAttribute" /> Klasse.
		/// </summary>
		/// <param name="upperBound">Die obere Grenze.</param>
		/// <param name="allowEquality">Bestimmt, ob der angegebene Wert Teil des Bereichs ist.</param>
		public LesserThanAttribute(object upperBound, bool allowEquality) {
			using (LogManager.GetTracer(Logger)) {
				this.UpperBound = upperBound;
				this.AllowEquality = allowEquality;
				this.NeedsInteger = false;
				this.NeedsPositive = false;
			}
		}

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="LesserThanAttribute" /> Klasse
		///     mit <see cref="AllowEquality" /> gleich falsch.
		/// </summary>
		/// <param name="upperBound">Die obere Grenze.</param>
		public LesserThanAttribute(object upperBound) {
			// Integer and positive flags stay false with this overload.
			using (LogManager.GetTracer(Logger)) {
				this.UpperBound = upperBound;
				this.AllowEquality = false;
			}
		}

		#region Member

        /// <summary>
        ///     Erstellt den Fehlermeldungskern.
        /// </summary>
        /// <returns>Die zusammengebauten Zeichenkette.</returns>
        public override string CreateMessageTemplate()
        {
            using (LogManager.GetTracer(Logger)){
                string message = "Der für {0} eingegebene Wert von {1} ";
                if (AllowEquality)
                {
                    message += "muss kleiner oder gleich sein als {2}.";
                }
                else
                {
                    message += "muss kleiner sein als {2}.";
                }
                // The same IsNumber choice must be made in GetMessage so the {2} placeholder
                // matches.
                return IsNumber(NeedsInteger, NeedsPositive)
                           ? message
                           : "Der für {0} eingegebene Wert von {1} ist keine Zahl.";
            }
        }

        /// <summary>
        ///     Ruft eine formatierte Fehlermeldung ab anhand eines übergebenen Controls.
        /// </summary>
        /// <param name="control">Das zu validierende Control.</param>
        /// <returns>Eine Fehlermeldung.</returns>
        public override string GetMessage(Control control)
        {
            using (LogManager.GetTracer(Logger)){
                Control = control;
                // Upper bound fills {2} only when the bound wording was chosen for the template.
                return IsNumber(NeedsInteger, NeedsPositive)
                           ? string.Format(MessageTemplate, Caption, control.Text, UpperBound)
                           : string.Format(MessageTemplate, Caption, control.Text);
            }
        }

        /// <summary>
        ///     Die Methode prüft ein Control auf Fehlerhaftigkeit.
        /// </summary>
        /// <param name="control">Das Control, welches geprüft werden soll.</param>
        /// <returns>Bei erfolgreicher Validierung wahr, ansonsten falsch.</returns>
        public override bool IsValid(Control control)
        {
            using (LogManager.GetTracer(Logger)){
                Control = control;
                // Empty input passes; requiring a value is left to another attribute.
                if (string.IsNullOrEmpty(control.Text))
                {
                    return true;
                }

                // Integer and sign rules apply before comparing against the upper bound.
                if (!NumberAttribute.IsNumber(control.Text, NeedsInteger, NeedsPositive))
                {
                    return false;
                }

                bool result;
                try
                {
                    // The bound may be any numeric object or numeric string; failures drop to the
                    // catch below.
                    double upper = Convert.ToDouble(UpperBound);
                    double value = Convert.ToDouble(control.Text);

                    if (AllowEquality)
                    {
                        // With AllowEquality the bound itself passes, for example 100 with an
                        // upper bound of 100.
                        result = value <= upper;
                    }
                    else
                    {
                        result = value < upper;
                    }
                }
                catch (Exception e)
                {
                    // Conversion problems are logged and reported as invalid input.
                    Logger.ErrorFormat("Problem im LesserThanAttribut: {0}", e.Message);
                    result = false;
                }
                return result;
            }
        }

		#endregion
	}
}
