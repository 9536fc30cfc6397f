/*
 * Holds a term with a count; the string constructor parses the count with int.Parse, so text that
 * is not an integer or is out of int range throws.
 */
namespace com.mivenia.core
{
    public class BegriffMitVorkommen
    {
        public BegriffMitVorkommen( string begriff, int anzahl){

                Begriff = begriff;
                AnzahlBilder= anzahl;
        }
        public BegriffMitVorkommen(string begriff, string anzahl)
        {

            Begriff = begriff;
            AnzahlBilder = int.Parse(anzahl);
        }

        public int AnzahlBilder { get; set; }

        public string Begriff { get; set; }
    }
}
