/*
 * Returns the German word for a friend, feminine when not masculine; the genitive flag only
 * changes the masculine word.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal class FriendDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;

        public FriendDescription(bool maskulin, bool genitiv)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
        }

        public string Describe()
        {
            if (!_maskulin)
                return "Freundin";

            return _genitiv ? "Freundes" : "Freund";
        }
    }
}
