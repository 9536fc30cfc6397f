using System;

namespace com.mivenia.core.link
{
    /// <summary>
    /// A <see cref="LinkedItem"/> person.
    /// </summary>
    /// <remarks>
    /// The name of a person is separated by a ',' so that the format is <code>first_name,last_name</code>.
    /// </remarks>
    public class Person : LinkedItem
    {
        public string Vorname { get; }
        public string Name { get; }

        /// <summary>
        /// Text is stored as "vorname,name", which the single-string constructor can split again.
        /// </summary>
        public Person(string vorname, string name) : base(vorname + "," + name)
        {
            Vorname = vorname;
            Name = name;
        }

        /// <summary>
        /// Expects exactly the "vorname,name" form; with no comma, parts[1] throws
        /// IndexOutOfRangeException, extra parts are dropped, and a null name throws.
        /// </summary>
        public Person(string name)
        {
            var parts = name.Split(',');
            Vorname = parts[0];
            Name = parts[1];
            Text = Vorname + "," + Name;
        }

        public override string ToString()
        {
            // The display separates the names with a space instead of the stored comma.
            return "Person" + Environment.NewLine + Vorname + " " + Name;
        }
    }
}
