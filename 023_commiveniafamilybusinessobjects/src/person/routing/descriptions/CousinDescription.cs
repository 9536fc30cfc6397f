/*
 * Produces the German word for a cousin, expressing the degree either as a special word or as a
 * numbered suffix. The genitive flag only affects masculine forms.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    using System.Text;

    internal class CousinDescription : ITypeDescription
    {
        private readonly bool _maskulin;
        private readonly bool _genitiv;
        private readonly int _degree;

        public CousinDescription(bool maskulin, bool genitiv, int degree)
        {
            _maskulin = maskulin;
            _genitiv = genitiv;
            _degree = degree;
        }

        public string Describe()
        {
            StringBuilder builder = new StringBuilder();
            // Degree 2 has its own word and no suffix.
            if (_degree == 2)
            {
                if (!_maskulin)
                    return "Grosscousine";

                return _genitiv ? "Grosscousins" : "Grosscousin";
            }
            
            builder.Append(_maskulin ?
                               _genitiv ? "Cousins" : "Cousin"
                               : "Cousine");

            // Degree 1 or less stays bare; degree 3 gives, for example, "Cousin 3. Grades".
            if (_degree > 1)
                builder.Append(string.Format(" {0}. Grades", _degree));

            return builder.ToString();
        }
    }
}
