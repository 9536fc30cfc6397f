/*
 * Lists four kinds of term, numbered implicitly from 0 in declaration order.
 */
namespace com.mivenia.core
{
    public enum Begriffstyp
    {
        Schlagwort,
        Kategorie,
        Ort,
        Person
    }
}
