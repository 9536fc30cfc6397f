using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.validation
{
	/// <summary>
	///     Kapselt einen Bereich numerischer Werte.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : TelvoBexAttribute
	{

		private static readonly ILog Logger = LogManager.GetLogger(typeof(RangeAttribute));
		
		/// <summary>
		///     Ruft die obere Grenze des erlaubten Bereichs ab.
		/// </summary>
		public object UpperBound { get; private set; }

		/// <summary>
		///     Ruft die untere Grenze des erlaubten Bereichs ab.
		/// </summary>
		public object LowerBound { get; private set; }

		/// <summary>
		///     Ruft ab, ob die jeweilige Schranke im Wertebereich liegen darf, falsch bei geöffneten Intervallen.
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
		///     Initialisiert ein neues Objekt der <see cref="RangeAttribute" /> Klasse.
		/// </summary>
		/// <param name="lowerBound">Die untere Grenze.</param>
		/// <param name="upperBound">Die obere Grenze.</param>
		/// <param name="allowEquality">Wenn wahr, wird der Wertebereich inklusive aller Schranken geführt, ansonsten exklusive.</param>
		/// <param name="needsInteger">Bestimmt, ob der Werte vom Typ int sein muss.</param>
		/// <param name="needsPositive">Bestimmt, ob der Werte nur Wert aus dem positiven reellen Zahlenraum haben kann.</param>
		public RangeAttribute(object lowerBound, object upperBound, bool allowEquality, bool needsInteger,
									  bool needsPositive)
		{
			using (LogManager.GetTracer(Logger))
			{
				this.UpperBound = upperBound;
				this.LowerBound = lowerBound;
				this.AllowEquality = allowEquality;
				this.NeedsInteger = needsInteger;
				this.NeedsPositive = needsPositive;
			}
		}
		
		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="RangeAttribute" /> Klasse.
		/// </summary>
		/// <param name="lowerBound">Die untere Grenze.</param>
		/// <param name="upperBound">Die obere Grenze.</param>
		/// <param name="allowEquality">Wenn wahr, wird der Wertebereich inklusive aller Schranken geführt, ansonsten exklusive.</param>
		public RangeAttribute(object lowerBound, object upperBound, bool allowEquality) {
			using (LogManager.GetTracer(Logger)) {
				this.UpperBound = upperBound;
				this.LowerBound = lowerBound;
				this.AllowEquality = allowEquality;
				this.NeedsInteger = false;
				this.NeedsPositive = false;
			}
		}

		/// <summary>
		///     Initialisiert ein neues Objekt der <see cref="RangeAttribute" /> Klasse
		///     mit <see cref="AllowEquality" /> gleich falsch.
		/// </summary>
		/// <param name="lowerBound">Die untere Grenze.</param>
		/// <param name="upperBound">Die obere Grenze.</param>
		public RangeAttribute(object lowerBound, object upperBound) {
			// This overload leaves NeedsInteger and NeedsPositive at their default false.
			using (LogManager.GetTracer(Logger)) {
				this.UpperBound = upperBound;
				this.LowerBound = lowerBound;
				this.AllowEquality = false;
			}
		}


		#region Member

		#region TelvoBexAttribute Members

		/// <summary>
		///     Ruft eine formatierte Fehlermeldung ab anhand eines übergebenen Controls.
		/// </summary>
		/// <param name="control">Das zu validierende Control.</param>
		/// <returns>Eine Fehlermeldung.</returns>
		public override string GetMessage(Control control) {
			using (LogManager.GetTracer(Logger)) {
				this.Control = control;
				// Upper bound goes to {2} and lower to {3}, matching the order in
				// CreateMessageTemplate.
				if (IsNumber(NeedsInteger, NeedsPositive)) {
					return string.Format(MessageTemplate, this.Caption, control.Text, UpperBound, LowerBound);
				}
				return string.Format(MessageTemplate, this.Caption, control.Text);
			}
		}

		/// <summary>
		///     Erstellt den Fehlermeldungskern.
		/// </summary>
		/// <returns>Die zusammengebauten Zeichenkette.</returns>
		public override string CreateMessageTemplate() {
			using (LogManager.GetTracer(Logger)) {
				string message = "Der für {0} mit eingegebenem Wert von {1} " + Environment.NewLine;
				if (AllowEquality) {
					message += "muss kleiner oder gleich sein als {2} und größer oder gleich sein als {3}.";
				}
				else {
					message += "muss kleiner sein als {2} und größer sein als {3}.";
				}
				return IsNumber(NeedsInteger, NeedsPositive)
						   ? message
						   : "Der für {0} eingegebene Wert von {1} muss eine Zahl sein.";
			}
		}

		/// <summary>
		///     Die Methode prüft ein Control auf Fehlerhaftigkeit.
		/// </summary>
		/// <param name="control">Das Control, welches geprüft werden soll.</param>
		/// <returns>Bei erfolgreicher Validierung wahr, ansonsten falsch.</returns>
		public override bool IsValid(Control control) {
			using (LogManager.GetTracer(Logger)) {
				Control = control;
				// Empty input counts as valid; a required-field check must come from another
				// attribute.
				if (string.IsNullOrEmpty(control.Text)) {
					return true;
				}

				// Running the number check first keeps the message template and the validity
				// result in agreement about integer and sign rules.
				if (!NumberAttribute.IsNumber(control.Text, NeedsInteger, NeedsPositive)) {
					return false;
				}

				bool result;
				try {
					double upper = Convert.ToDouble(UpperBound);
					double lower = Convert.ToDouble(LowerBound);
					double value = Convert.ToDouble(control.Text);

					if (AllowEquality) {
						// With AllowEquality both bounds are inclusive, for example 0 and 100 pass
						// for PercentAttribute; otherwise both are exclusive, never one of each.
						result = (value <= upper) && (value >= lower);
					}
					else {
						result = (value < upper) && (value > lower);
					}
				}
				catch (Exception e) {
					// Any conversion failure is logged and reported as invalid rather than thrown
					// to the form.
					Logger.ErrorFormat("Problem im RangeAttribut: {0}", e.Message);
					result = false;
				}
				return result;
			}
		}

		#endregion

		#endregion
	}
}
