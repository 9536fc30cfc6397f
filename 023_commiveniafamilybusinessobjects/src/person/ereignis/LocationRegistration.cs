/*
 * Swaps the static location hooks on PersonEvent: ForUnitTest backs them with a caller-supplied
 * dictionary, and Reset replaces them with hooks that store nothing.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.enumerations;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis
{
	public static class LocationRegistration
	{
		public static void ForUnitTest(IDictionary<Guid, Location> register)
		{
			PersonEvent.CreateLocation = s =>
			{
				var loc = Location.FromUser(s);
				register[loc.Id] = loc;
				return loc.Id;
			};
			// Looking up an unregistered id throws, because the dictionary indexer is used.
			PersonEvent.GetLocation = guid => register[guid];
		}

		public static void Reset()
		{
			PersonEvent.CreateLocation = l => Guid.Empty;
			PersonEvent.GetLocation = id => null;
		}
	}
}
