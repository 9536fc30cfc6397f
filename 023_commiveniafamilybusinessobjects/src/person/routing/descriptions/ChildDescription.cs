/*
 * Produces the German word for a child or descendant, picking the feminine form or the masculine
 * nominative or genitive form.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    using System.Text;

    internal class ChildDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;
        private readonly int _distance;

        public ChildDescription(bool maskulin, bool genitiv, int distance)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
            _distance = distance;
        }

        public string Describe()
        {
            // Distance 1, and also 0 or below, gives the plain child word.
            if (_distance <= 1)
            {
                if (!_maskulin)
                    return "Tochter";

                return _genitiv ? "Sohnes" : "Sohn";
            }

            StringBuilder builder = new StringBuilder();
            // The loop starts at 3, so distance 2 gives Enkel and distance 4 gives Ur-Ur-Enkel.
            for (int i = 3; i <= _distance; i++)
                builder.Append("Ur-");

            builder.Append(_maskulin ?
                               _genitiv ? "Enkels" : "Enkel"
                               : "Enkelin");
               
            return builder.ToString();
        }
    }
}
