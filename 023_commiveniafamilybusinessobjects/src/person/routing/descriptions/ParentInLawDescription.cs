/*
 * Returns the German word for a parent-in-law, feminine when not masculine; only the masculine
 * word changes for the genitive.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal class ParentInLawDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;

        public ParentInLawDescription(bool maskulin, bool genitiv)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
        }

        public string Describe()
        {
            if (!_maskulin)
                return "Schwiegermutter";

            return _genitiv ? "Schwiegervaters" : "Schwiegervater";
        }
    }
}
