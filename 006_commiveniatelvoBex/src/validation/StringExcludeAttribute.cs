/*
 * Rejects text that contains any character from a configured set. It also builds messages that
 * name the characters a text must not start or end with. IsValid tests only the general set; the
 * start and end sets only shape the message chosen in CreateMessageTemplate and filled in
 * GetMessage. Each set is a plain string read one character at a time, and ExplodeCharacterArray
 * turns it into a spaced list for both log warnings and messages. Constructors given start or end
 * sets call ValidateCtor, which only logs warnings.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{	
	/// <summary>
	///     Prüft Eingaben auf unerlaubte Zeichenkombinationen.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class StringExcludeAttribute : TelvoBexAttribute
	{
		
		private static readonly ILog Logger = LogManager.GetLogger(typeof(StringExcludeAttribute));

		/// <summary>
		///     Ruft die verbotenen Zeichen ab.
		/// </summary>
		public string ExcludeCharacters { get; private set; }

		/// <summary>
		///     Ruft die verbotenen Zeichen ab, mit denen ein Text nicht beginnen darf.
		/// </summary>
		public string ExcludeStartCharacters { get; private set; }

		/// <summary>
		///     Ruft die verbotenen Zeichen ab, mit denen ein Text nicht enden darf.
		/// </summary>
		public string ExcludeEndCharacters { get; private set; }

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="StringExcludeAttribute" /> Klasse.
		/// </summary>
		/// <param name="excludeCharacters">Die verbotenen Zeichen.</param>
		public StringExcludeAttribute(string excludeCharacters) {
			using (LogManager.GetTracer(Logger)) {
				this.ExcludeCharacters = excludeCharacters;
				// Start and end sets become empty strings rather than null, so later IsNullOrEmpty
				// checks treat them as not configured.
				this.ExcludeStartCharacters = string.Empty;
				this.ExcludeEndCharacters = string.Empty;
			}
		}

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="StringExcludeAttribute" /> Klasse.
		/// </summary>
		/// <param name="excludeCharacters">Die verbotenen Zeichen.</param>
		/// <param name="excudeStartCharacters">Die verbotenen Anfangszeichen.</param>
		public StringExcludeAttribute(string excludeCharacters, string excudeStartCharacters) {
			using (LogManager.GetTracer(Logger)) {
				this.ExcludeCharacters = excludeCharacters;
				this.ExcludeStartCharacters = excudeStartCharacters;
				this.ExcludeEndCharacters = string.Empty;
				// ValidateCtor runs after all properties are assigned because it reads the
				// properties, not the parameters.
				ValidateCtor();
			}
		}

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="StringExcludeAttribute" /> Klasse.
		/// </summary>
		/// <param name="excludeCharacters">Die verbotenen Zeichen.</param>
		/// <param name="excudeStartCharacters">Die verbotenen Anfangszeichen.</param>
		/// <param name="excudeEndCharacters">Die verbotenen Endzeichen.</param>		
		public StringExcludeAttribute(string excludeCharacters, string excudeStartCharacters,
									  string excudeEndCharacters) {
			using (LogManager.GetTracer(Logger)) {
				this.ExcludeCharacters = excludeCharacters;
				this.ExcludeStartCharacters = excudeStartCharacters;
				this.ExcludeEndCharacters = excudeEndCharacters;
				ValidateCtor();
			}			
		}
		
		/// <summary>
		/// Expects every start or end character to also appear in ExcludeCharacters, and logs a
		/// warning for each one that does not. For example, a general set "ab" with start set "ac"
		/// warns once, for 'c'.
		/// </summary>
		private void ValidateCtor() {
			using (LogManager.GetTracer(Logger)) {
				
				// There is nothing to compare when neither set is configured.
				if (string.IsNullOrEmpty(ExcludeStartCharacters) && string.IsNullOrEmpty(ExcludeEndCharacters)) {
					return;
				}

				if (!string.IsNullOrEmpty(ExcludeStartCharacters)) {
					foreach (char c in ExcludeStartCharacters.ToCharArray()) {
						if (!ExcludeCharacters.Contains(c.ToString(CultureInfo.InvariantCulture))) {
							Logger.WarnFormat("Das Zeichen '{0}' wurde als ungültiger Anfang definiert, aber ist nicht in der Menge unerlaubter Zeichen '{1}' enthalten.",
											  c,
											  ExplodeCharacterArray(ExcludeCharacters));
						}
					}
				}
				
				// Reaching this point with no end set means only the start set needed checking.
				if (string.IsNullOrEmpty(ExcludeEndCharacters)) {
					return;
				}
				
				foreach (char c in ExcludeEndCharacters.ToCharArray()) {
					if (!ExcludeCharacters.Contains(c.ToString(CultureInfo.InvariantCulture))) {
						Logger.WarnFormat("Das Zeichen '{0}' wurde als ungültiges Ende definiert, aber ist nicht in der Menge unerlaubter Zeichen '{1}' enthalten.",
										  c,
										  ExplodeCharacterArray(ExcludeCharacters));
					}
				}
			}			
		}

		/// <summary>
		/// Returns true when val begins with any single character of excludeAtBeginning; a null or
		/// empty set or value gives false. For example, "-12" against "+-" matches on '-'.
		/// </summary>
		private static bool StartsWithOneOf(string val, string excludeAtBeginning) {
            using (LogManager.GetTracer(Logger)){

			if (string.IsNullOrEmpty(excludeAtBeginning)) {
				return false;
			}

			if (string.IsNullOrEmpty(val)) {
				return false;
			}

			foreach (char c in excludeAtBeginning.ToCharArray()) {
				if (val.StartsWith(c.ToString(CultureInfo.InvariantCulture))) {
					return true;
				}
			}

			return false;
            }
		}

		/// <summary>
		/// Mirrors StartsWithOneOf, testing the last character position instead of the first.
		/// </summary>
		private static bool EndsWithOneOf(string val, string excludeAtEnd) {
            using (LogManager.GetTracer(Logger)){

			if (string.IsNullOrEmpty(excludeAtEnd)) {
				return false;
			}

			if (string.IsNullOrEmpty(val)) {
				return false;
			}

			foreach (char c in excludeAtEnd.ToCharArray()) {
				if (val.EndsWith(c.ToString(CultureInfo.InvariantCulture))) {
					return true;
				}
			}

			return false;
		    }
		}

		/// <summary>
		/// Returns true as soon as any character of the second argument occurs anywhere in val.
		/// Null or empty on either side gives false, so empty text always passes IsValid.
		/// </summary>
		private static bool ContainsOneOf(string val, string excludeAtBeginning) {
            using (LogManager.GetTracer(Logger)){

			if (string.IsNullOrEmpty(excludeAtBeginning)) {
				return false;
			}

			if (string.IsNullOrEmpty(val)) {
				return false;
			}

			foreach (char c in excludeAtBeginning.ToCharArray()) {
				if (val.Contains(c.ToString(CultureInfo.InvariantCulture))) {
					return true;
				}
			}

			return false;
            }
		}

		/// <summary>
		/// Appends each character followed by two spaces, then trims the trailing ones: "abc"
		/// becomes "a  b  c". Several callers replace a null set with an empty string before
		/// calling this.
		/// </summary>
		private static string ExplodeCharacterArray(string characters) {
            using (LogManager.GetTracer(Logger)){
			string s = string.Empty;
			foreach (char c in characters.ToCharArray()) {
				s = s + c + "  ";
			}
			return s.Trim();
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
                // Every branch passes arguments for placeholders {0} to {4}: caption, text,
                // general set, start set, end set. This first branch covers text that starts with
                // a forbidden start character but does not end with a forbidden end character.
                if (!string.IsNullOrEmpty(ExcludeStartCharacters) &&
                    StartsWithOneOf(control.Text, ExcludeStartCharacters) &&
                    !EndsWithOneOf(control.Text, ExcludeEndCharacters))
                {
                    return string.Format(MessageTemplate, Caption, control.Text,
                                         ExplodeCharacterArray(ExcludeCharacters),
                                         ExplodeCharacterArray(ExcludeStartCharacters),
                                         ExplodeCharacterArray(ExcludeEndCharacters ?? string.Empty));
                }
                // Covers a forbidden ending without a forbidden start. When no start set exists,
                // the end set also goes into {3}, because CreateMessageTemplate uses {3} for end
                // characters in that case. For example, with end set "." and text "abc.", both {3}
                // and {4} become ".".
                if (!string.IsNullOrEmpty(ExcludeEndCharacters) &&
                    EndsWithOneOf(control.Text, ExcludeEndCharacters) && !StartsWithOneOf(
                                                                         control.Text, ExcludeStartCharacters))
                {
                    return string.Format(MessageTemplate, Caption, control.Text, ExplodeCharacterArray(ExcludeCharacters),
                                         ExplodeCharacterArray(string.IsNullOrEmpty(ExcludeStartCharacters) ? ExcludeEndCharacters : ExcludeStartCharacters),
                                         ExplodeCharacterArray(ExcludeEndCharacters));
                }
                // Both a forbidden start and a forbidden end are present, so the template's
                // combined sentence with {3} and {4} applies.
                if (!string.IsNullOrEmpty(ExcludeStartCharacters) && !string.IsNullOrEmpty(ExcludeEndCharacters) &&
                    EndsWithOneOf(control.Text, ExcludeEndCharacters) &&
                    StartsWithOneOf(control.Text, ExcludeStartCharacters))
                {
                    return string.Format(MessageTemplate, Caption, control.Text, ExplodeCharacterArray(ExcludeCharacters),
                                         ExplodeCharacterArray(ExcludeStartCharacters),
                                         ExplodeCharacterArray(ExcludeEndCharacters));
                }
                // Fallback fills {0} to {4} the same way the configured template expects them.
                return string.Format(MessageTemplate, this.Caption, control.Text, ExplodeCharacterArray(ExcludeCharacters),
                                     ExplodeCharacterArray(string.IsNullOrEmpty(ExcludeStartCharacters) ? ExcludeEndCharacters ?? string.Empty : ExcludeStartCharacters),
                                     ExplodeCharacterArray(ExcludeEndCharacters ?? string.Empty));
            }
        }

        /// <summary>
        ///     Erstellt den Fehlermeldungskern.
        /// </summary>
        /// <returns>Die zusammengebauten Zeichenkette.</returns>
        public override string CreateMessageTemplate()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The general set is written into the template directly, so only the start and end
                // sets travel as placeholders.
                string message = "Die für {0} eingegebene Zeichenkette " + Environment.NewLine +
                                 "mit aktuellem Wert" + Environment.NewLine +
                                 "'{1}'" + Environment.NewLine +
                                 "darf keines der Zeichen '" + ExplodeCharacterArray(ExcludeCharacters) + "' enthalten.";
                if (!string.IsNullOrEmpty(ExcludeStartCharacters) && !string.IsNullOrEmpty(ExcludeEndCharacters))
                {
                    // With both sets configured, {3} names the start characters and {4} the end
                    // characters.
                    message += Environment.NewLine + "{0} darf mit keinem Zeichen aus '{3}' beginnen" +
                               Environment.NewLine + " und mit keinem Zeichen aus '{4}' enden.";
                }
                else
                {
                    if (!string.IsNullOrEmpty(ExcludeStartCharacters))
                    {
                        message += Environment.NewLine + "{0} darf mit keinem Zeichen aus '{3}' beginnen.";
                    }
                    if (!string.IsNullOrEmpty(ExcludeEndCharacters))
                    {
                        // Start characters are empty here, and GetMessage then fills {3} with
                        // ExcludeEndCharacters, so this sentence shows the end set.
                        message += Environment.NewLine + "{0} darf mit keinem Zeichen aus '{3}' enden.";
                    }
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
            using (LogManager.GetTracer(Logger)){
                Control = control;
                // Only the general set decides validity. A text starting with a forbidden start
                // character still passes if it contains none of ExcludeCharacters.
                return !ContainsOneOf(control.Text, ExcludeCharacters);
            }
        }
    }
}
