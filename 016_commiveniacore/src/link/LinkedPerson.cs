using System;

namespace com.mivenia.core.link
{
    /// <summary>
    /// informationen zu einer Person
    /// </summary>
    public class LinkedPerson : LinkedItem
    {
        /// <summary>
        /// Vorname
        /// </summary>
        public string Vorname { get;  }
        /// <summary>
        /// Nachname
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// constructs a new Person with the specified first name and name of the person
        /// </summary>
        /// <param name="vorname">Vorname</param>
        /// <param name="name">Name</param>
        public LinkedPerson(string vorname, string name)
            : base(vorname + "," + name)
        {
            Vorname = vorname;
            Name = name;
        }
        /// <summary>
        /// constructs a new Person with the passed combined name
        /// </summary>
        /// <param name="name">combined name</param>
        public LinkedPerson(string name)
        {
            // Expects "Vorname,Name"; input without a comma throws IndexOutOfRangeException, and
            // anything after a second comma is dropped.
            string[] TmpNames = name.Split(new char[] { ',' });
            Vorname = TmpNames[0];
            Name = TmpNames[1];
            // Text is rebuilt in the same "Vorname,Name" form as the two-argument constructor, so
            // both constructors yield equal Text for the same person.
            Text = Vorname + "," + Name;
        }
        public override string ToString()
        {
            // Display uses a space between the names, while Text keeps the comma.
            return "Person" + Environment.NewLine + Vorname + " " + Name;
        }
    }
}
