/*
 * Yields the strings GetItems returns for Item.Persons with false, lazily and only to code inside
 * Core.
 */
using System.Collections.Generic;

using com.mivenia.framework.common;
using com.mivenia.core.util;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
	public partial class Core
	{
		#region Private Methods

		private static IEnumerable<string> GetPersons() {
			foreach (string person in GetItems(Item.Persons, false)) {
				yield return person;
			}
		}
		#endregion
	}
}
