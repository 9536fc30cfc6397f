/*
 * Builds the German word for an uncle or aunt from gender and case, a generation distance with Ur-
 * prefixes, and a degree appended as a numbered suffix.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    using System.Text;

    internal class UncleDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;
        private readonly int _distance;
        private readonly int _degree;

        public UncleDescription(bool maskulin, bool genitiv, int distance, int degree)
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
                // Distance 1 is the plain word; every other value, 0 included, goes to the Gross
                // form.
                case 1:
                    builder.Append(_maskulin ?
                                       _genitiv ? "Onkels" : "Onkel"
                                       : "Tante");
                    break;
                default:
                    // Prefixes start at distance 3: distance 2 gives Grossonkel and distance 3
                    // gives Ur-Grossonkel.
                    for (int i = 3; i <= _distance; i++)
                        builder.Append("Ur-");
                    builder.Append(_maskulin ?
                                       _genitiv ? "Grossonkels" : "Grossonkel"
                                       : "Grosstante");
                    break;
            }

            // Example: distance 1 with degree 2 gives "Onkel 2. Grades".
            if (_degree > 1)
                builder.Append(string.Format(" {0}. Grades", _degree));

            return builder.ToString();
        }
    }
}
