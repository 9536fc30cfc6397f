/*
 * Builds the German word for a nephew or niece from gender and case, a generation distance, and a
 * degree that is appended as a numbered suffix.
 */
using System.Text;
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal class NephewDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;
        private readonly int _distance;
        private readonly int _degree;

        public NephewDescription(bool maskulin, bool genitiv, int distance, int degree)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
            _distance = distance;
            _degree = degree;
        }

        public string Describe()
        {
            StringBuilder builder = new StringBuilder();
            switch (_distance)
            {
                // Distance 1 is the plain word; any other value, including 0, falls to the default
                // branch.
                case 1:
                    builder.Append(_maskulin ?
                                       _genitiv ? "Neffen" : "Neffe"
                                       : "Nichte");
                    break;
                default:
                    // Ur- prefixes start at distance 3, so distance 2 gives Grossneffe and
                    // distance 3 gives Ur-Grossneffe.
                    for (int i = 3; i <= _distance; i++)
                        builder.Append("Ur-");
                    builder.Append(_maskulin ?
                                       _genitiv ? "Grossneffen" : "Grossneffe"
                                       : "Grossnichte");
                    break;
            }

            // Example: distance 2 with degree 2 gives "Grossneffe 2. Grades", while degree 1 adds
            // nothing.
            if (_degree > 1)
                builder.Append(string.Format(" {0}. Grades", _degree));

            return builder.ToString();
        }
    }
}
