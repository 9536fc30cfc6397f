/*
 * Immutable holder that pairs a short and a detailed text for a relation with a consanguinity
 * flag. The constructor sets all three once, and they have only private setters.
 */
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    public class RelationDescription
    {
        public RelationDescription(string shortDescr, string detailedDescr, bool consanguine)
        {
            Consanguine = consanguine;
            Detailed = detailedDescr;
            Short = shortDescr;
        }

        public string Short
        {
            get; private set;
        }
        public string Detailed
        {
            get; private set;
        }
        public bool Consanguine
        {
            get; private set;
        }
    }
}
