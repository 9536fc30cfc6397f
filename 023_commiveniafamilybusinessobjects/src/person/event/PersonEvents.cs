/*
 * Delegate signatures for person notifications: creation, a new place, a changed birthday with its
 * date, a rename with the old name, and any change.
 */
using System;
using com.mivenia.family.businessobjects.person.ereignis;

namespace com.mivenia.family.businessobjects.person.@event
{
    public delegate void PersonCreated(Person person);

    public delegate void PersonOrtAngelegt(MoveToPlace ort, Person person);

    public delegate void PersonGeburtstagAenderung(DateTime geburtstag, Person person);

    public delegate void PersonNameGeaendert(Person person, string nameAlt);

    public delegate void PersonChange(Person person);
}
