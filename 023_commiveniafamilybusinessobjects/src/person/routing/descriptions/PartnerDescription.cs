/*
 * Returns the German word for a partner, feminine when not masculine; the genitive flag adds the
 * -s ending to the masculine word only.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal class PartnerDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;

        public PartnerDescription(bool maskulin, bool genitiv)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
        }

        public string Describe()
        {
            if (!_maskulin)
                return "Partnerin";

            return _genitiv ? "Partners" : "Partner";
        }
    }
}
