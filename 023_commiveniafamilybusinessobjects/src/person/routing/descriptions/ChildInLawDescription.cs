/*
 * Returns the German word for a child-in-law, feminine when not masculine; the genitive flag only
 * changes the masculine word.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal class ChildInLawDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;

        public ChildInLawDescription(bool maskulin, bool genitiv)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
        }

        public string Describe()
        {
            if (!_maskulin)
                return "Schwiegertochter";

            return _genitiv ? "Schwiegersohnes" : "Schwiegersohn";
        }
    }
}
