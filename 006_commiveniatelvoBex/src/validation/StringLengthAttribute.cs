using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{
	
	/// <summary>
	///     Prüft eine Zeichenkette auf zulässige Länge.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class StringLengthAttribute : TelvoBexAttribute
	{
		
		private static readonly ILog Logger = LogManager.GetLogger(typeof(StringLengthAttribute));
		
		/// <summary>
		///     Ruft die maximal zulässige Länge einer Zeichenkette ab.
		/// </summary>
		public int MaximumLength { get; private set; }

		/// <summary>
		///     Ruft die minimal zulässige Länge einer Zeichenkette ab.
		/// </summary>
		public int MinimumLength { get; private set; }

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="StringLengthAttribute" /> Klasse.
		/// </summary>
		/// <param name="maximumLength">
		///     Ruft die maximal zulässige Länge einer Zeichenkette ab.
		/// </param>
		/// <param name="minimumLength">Ruft die minimal zulässige Länge einer Zeichenkette ab.</param>
		public StringLengthAttribute(int maximumLength, int minimumLength) {
			using (LogManager.GetTracer(Logger)) {
				// Arguments are swapped when given in the wrong order, so (5, 10) stores a maximum
				// of 10 and a minimum of 5.
				if (maximumLength > minimumLength) {
					this.MaximumLength = maximumLength;
					this.MinimumLength = minimumLength;
				}
				else {
					this.MaximumLength = minimumLength;
					this.MinimumLength = maximumLength;
				}
			}
		}

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="StringLengthAttribute" /> Klasse.
		/// </summary>
		/// <param name="maximumLength">
		///     Ruft die maximal zulässige Länge einer Zeichenkette ab.
		/// </param>
		public StringLengthAttribute(int maximumLength) {
			using (LogManager.GetTracer(Logger)) {
				this.MaximumLength = maximumLength;
				this.MinimumLength = 0;
			}
		}

        /// <summary>
        ///     Erstellt den Fehlermeldungskern.
        /// </summary>
        /// <returns>Die zusammengebauten Zeichenkette.</returns>
        public override string CreateMessageTemplate()
        {
            using (LogManager.GetTracer(Logger)){
                // A minimum of zero means only an upper limit, and picks the shorter template.
                if (MinimumLength > 0)
                {
                    // Equal limits produce the "exactly N characters" wording; GetMessage must
                    // choose the same branch so placeholders line up.
                    if (MinimumLength == MaximumLength)
                    {
                        return "Die für {0} eingegebene Zeichenkette " + Environment.NewLine +
                               "'{1}'" + Environment.NewLine + "muss genau {2} Zeichen lang sein." +
                               Environment.NewLine + "Die aktuelle Länge ist {3}.";
                    }
                    return "Die für {0} eingegebene Zeichenkette " + Environment.NewLine +
                           "'{1}'" + Environment.NewLine +
                           "muss mindestens {2} und darf maximal {3} Zeichen lang sein." + Environment.NewLine +
                           "Die aktuelle Länge ist {4}.";
                }
                return "Die für {0} eingegebene Zeichenkette " + Environment.NewLine + "'{1}'" + Environment.NewLine +
                       "darf maximal {2} Zeichen lang sein. " + Environment.NewLine + "Die aktuelle Länge ist {3}.";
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
                if (MinimumLength > 0)
                {
                    if (MinimumLength == MaximumLength)
                    {
                        // control.Text is not null-checked here, so a null text throws when the
                        // length is read.
                        return string.Format(MessageTemplate, Caption, control.Text,
                                             MaximumLength, control.Text.Length);
                    }
                    return string.Format(MessageTemplate, Caption, control.Text,
                                         MinimumLength, MaximumLength, control.Text.Length);
                }
                return string.Format(MessageTemplate, Caption, control.Text,
                                     MaximumLength, control.Text.Length);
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
                // Empty text always passes, even when MinimumLength is above zero.
                if (!string.IsNullOrEmpty(control.Text))
                {
                    string value = control.Text;

                    if (MinimumLength > 0)
                    {
                        // Both limits are inclusive, for example with 3 and 5 the lengths 3, 4 and
                        // 5 pass.
                        return (value.Length >= MinimumLength) && (value.Length <= MaximumLength);
                    }
                    return (value.Length <= MaximumLength);
                }
                return true;
            }
        }
    }
}
