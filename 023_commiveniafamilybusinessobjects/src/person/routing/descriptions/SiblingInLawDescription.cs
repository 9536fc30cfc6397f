/*
 * Returns the German word for a sibling-in-law, feminine when not masculine; only the masculine
 * word takes a genitive ending.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal class SiblingInLawDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;

        public SiblingInLawDescription(bool maskulin, bool genitiv)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
        }

        public string Describe()
        {
            if (!_maskulin)
                return "Schwaegerin";

            return _genitiv ? "Schwagers" : "Schwager";
        }
    }
}
