using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{
	/// <summary>
	///     Prüft ein <see cref="Control" /> auf numerische Eingaben.
	///     Mögliche Typen: Fließkommazahl, Ganzzahl.
	///     Negative Zahlen sind wahlfrei.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class NumberAttribute : TelvoBexAttribute
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(NumberAttribute));
		
		/// <summary>
		///     Ruft ab, ob der Wert eine Ganzzahl sein muss.
		/// </summary>
		public bool NeedsInteger { get; private set; }

		/// <summary>
		///     Ruft ab, ob der Wert positiv sein muss.
		/// </summary>
		public bool NeedsPositive { get; private set; }

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="NumberAttribute" /> Klasse.
		/// </summary>
		/// <param name="needsInteger">Bestimmt, ob der Werte vom Typ int sein muss.</param>
		/// <param name="needsPositive">Bestimmt, ob der Werte nur Wert aus dem positiven reellen Zahlenraum haben kann.</param>
		public NumberAttribute(bool needsInteger, bool needsPositive) {
			using (LogManager.GetTracer(Logger)) {
				this.NeedsInteger = needsInteger;
				this.NeedsPositive = needsPositive;
			}
		}

		/// <summary>
		///     Prüft, ob sich der eingegebene Wert im properto Zahlenbereich befindet.
		/// </summary>
		/// <param name="value">Der zu überprüfende Wert.</param>
		/// <param name="needsInteger">Bestimmt, ob der Werte vom Typ int sein muss.</param>
		/// <param name="needsPositive">Bestimmt, ob der Werte nur Wert aus dem positiven reellen Zahlenraum haben kann.</param>
		/// <returns>Bei erfolgreicher Validierung wahr, ansonsten falsch.</returns>
		public static bool IsNumber(string value, bool needsInteger, bool needsPositive) {
			using (LogManager.GetTracer(Logger)) {
				// Empty or null input counts as a valid number.
				if (string.IsNullOrEmpty(value)) {
					return true;
				}

				long outLong;
				// Whole numbers are tried as long first, so "42" passes even when NeedsInteger is
				// set.
				if (Int64.TryParse(value, out outLong)) {
					if (needsPositive) {
						// Zero is accepted as positive, for example "0" passes with needsPositive.
						return (outLong >= 0);
					}
					return true;
				}

				// A decimal like "1,5" fails here for integer fields before any floating-point
				// parse.
				if (needsInteger) {
					return false;
				}

				float outFloat;
				// float and double use the current culture; double also catches values beyond
				// float range.
				if (float.TryParse(value, out outFloat)) {
					if (needsPositive) {
						return (outFloat >= 0f);
					}
					return true;
				}

				double outDouble;
				if (double.TryParse(value, out outDouble)) {
					if (needsPositive) {
						return (outDouble >= 0d);
					}
					return true;
				}

				return false;
			}
		}

        /// <summary>
        ///     Erstellt den Fehlermeldungskern.
        /// </summary>
        /// <returns>Die zusammengebauten Zeichenkette.</returns>
        public override string CreateMessageTemplate()
        {
            using (LogManager.GetTracer(Logger)){
                string msg;
                if (NeedsInteger)
                {
                    msg = NeedsPositive
                              ? "Die Einstellung {0} mit Wert {1} erfordert eine positive ganze Zahl."
                              : "Die Einstellung {0} mit Wert {1} erfordert eine ganze Zahl.";
                }
                else
                {
                    msg = NeedsPositive
                              ? "Die Einstellung {0} mit Wert {1} erfordert eine positive Zahl."
                              : "Die Einstellung {0} mit Wert {1} erfordert eine Zahl.";
                }

                return msg;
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
                // IsNumber applies the same rules used by the range and limit attributes.
                return IsNumber(control.Text, NeedsInteger, NeedsPositive);
            }
        }
    }
}
