/*
 * Returns the German word for a brother or sister by the masculine flag; the genitive flag only
 * affects the brother form.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal class SiblingDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;

        public SiblingDescription(bool maskulin, bool genitiv)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
        }

        public string Describe()
        {
            if (!_maskulin)
                return "Schwester";

            return _genitiv ? "Bruders" : "Bruder";
        }
    }
}
