/*
 * Produces the German word for a parent or ancestor by gender and case, adding Ur- prefixes for
 * further generations. The genitive flag only matters for masculine forms.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    using System.Text;

    internal class ParentDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;
        private readonly int _distance;

        public ParentDescription(bool maskulin, bool genitiv, int distance)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
            _distance = distance;
        }

        public string Describe()
        {
            // Distance 1, or 0 and below, gives Vater or Mutter.
            if (_distance <= 1)
            {
                if (!_maskulin)
                    return "Mutter";

                return _genitiv ? "Vaters" : "Vater";
            }

            StringBuilder builder = new StringBuilder();
            // The loop begins at 3: distance 2 gives Grossvater, distance 3 Ur-Grossvater and
            // distance 4 Ur-Ur-Grossvater.
            for (int i = 3; i <= _distance; i++)
                builder.Append("Ur-");
            
            builder.Append(_maskulin ?
                               _genitiv ?
                               "Grossvaters" : "Grossvater"
                               : "Grossmutter");
            
            return builder.ToString();
        }
    }
}
