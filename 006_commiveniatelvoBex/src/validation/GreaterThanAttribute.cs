using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{
	
	/// <summary>
	///     Kapselt einen nach unten hin offenen numerischen Wertebereich.
	///     Damit wird auch das gleichschluss zu ausgeschlossen bzw, zugelassen abgedeckt.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class GreaterThanAttribute : TelvoBexAttribute
	{
		
		private static readonly ILog Logger = LogManager.GetLogger(typeof(GreaterThanAttribute));

		/// <summary>
		///     Ruft die untere Grenze des erlaubten Bereichs ab.
		/// </summary>
		public object LowerBound { get; private set; }

		/// <summary>
		///     Ruft ab, ob die Schranke im Wertebereich liegen darf, falsch bei a > x.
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
		///     Initialisiert ein neues Objekt der <see cref="GreaterThanAttribute" /> Klasse.
		/// </summary>
		/// <param name="lowerBound">Die untere Grenze.</param>
		/// <param name="allowEquality">Wenn wahr, wird der Wertebereich inklusive aller Schranken geführt, ansonsten exklusive.</param>
		/// <param name="needsInteger">Bestimmt, ob der Werte vom Typ int sein muss.</param>
		/// <param name="needsPositive">Bestimmt, ob der Werte nur Wert aus dem positiven reellen Zahlenraum haben kann.</param>
		public GreaterThanAttribute(object lowerBound, bool allowEquality, bool needsInteger, bool needsPositive) {
			using (LogManager.GetTracer(Logger)) {
				this.LowerBound = lowerBound;
				this.AllowEquality = allowEquality;
				this.NeedsInteger = needsInteger;
				this.NeedsPositive = needsPositive;
			}
		}

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="GreaterThanAttribute" /> Klasse.
		/// </summary>
		/// <param name="lowerBound">Die untere Grenze.</param>
		/// <param name="allowEquality">Bestimmt, ob der angegebene Wert Teil des Bereichs ist.</param>
		public GreaterThanAttribute(object lowerBound, bool allowEquality) {
			using (LogManager.GetTracer(Logger)) {
				this.LowerBound = lowerBound;
				this.AllowEquality = allowEquality;
				this.NeedsInteger = false;
				this.NeedsPositive = false;
			}
		}

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="GreaterThanAttribute" /> Klasse
		///     mit <see cref="AllowEquality" /> gleich falsch.
		/// </summary>
		/// <param name="lowerBound">Die untere Grenze.</param>
		public GreaterThanAttribute(object lowerBound) {
			// NeedsInteger and NeedsPositive keep their default false with this overload.
			using (LogManager.GetTracer(Logger)) {
				this.LowerBound = lowerBound;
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
                    message += "muss größer oder gleich sein als {2}.";
                }
                else
                {
                    message += "muss größer sein als {2}.";
                }
                // Which IsNumber overload this calls is not the static string version; its result
                // chooses between the bound wording and the not-a-number wording.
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
                // Must make the same choice as CreateMessageTemplate, otherwise {2} is missing or
                // surplus in the format call.
                return IsNumber(NeedsInteger, NeedsPositive)
                           ? string.Format(MessageTemplate, Caption, control.Text, LowerBound)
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
                // Empty input passes, so this check alone does not make a field required.
                if (string.IsNullOrEmpty(control.Text))
                {
                    return true;
                }

                // Integer and sign rules are enforced before the bound comparison.
                if (!NumberAttribute.IsNumber(control.Text, NeedsInteger, NeedsPositive))
                {
                    return false;
                }

                bool result;
                try
                {
                    // A bound that cannot convert to double is caught below and makes the field
                    // invalid.
                    double lower = Convert.ToDouble(LowerBound);
                    // Culture-dependent parse, matching how IsNumber read the same text.
                    double value = Convert.ToDouble(control.Text);

                    if (AllowEquality)
                    {
                        // AllowEquality lets the bound itself pass, for example a lower bound of 0
                        // accepts 0.
                        result = value >= lower;
                    }
                    else
                    {
                        result = value > lower;
                    }
                }
                catch (Exception e)
                {
                    // Errors are logged and turned into a failed check instead of being thrown.
                    Logger.ErrorFormat("Problem im GreaterThanAttribut: {0}", e.Message);
                    result = false;
                }
                return result;
            }
        }

		#endregion
	}
}
