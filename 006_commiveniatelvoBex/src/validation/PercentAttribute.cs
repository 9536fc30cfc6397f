using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace com.mivenia.telvoBex.validation
{
	
	/// <summary>
	///     Kapselt einen Bereich von Prozentzahlen.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class PercentAttribute : RangeAttribute
	{
		/// <summary>
		/// Closed range 0 to 100 with both bounds allowed, any real number, negatives not rejected
		/// by the positive flag.
		/// </summary>
		public PercentAttribute() : base(0, 100, true, true, false) { }
	}
}
