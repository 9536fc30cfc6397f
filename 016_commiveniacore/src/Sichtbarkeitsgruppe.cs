/*
 * Plain data holder with two string properties and one int, with no logic of its own.
 */
namespace com.mivenia.core
{
    public class Sichtbarkeitsgruppe
    {
        public string Bezeichnung { get; set; }
        public string Beschreibung { get; set; }
        public int Farbe { get; set; }
    }
}
