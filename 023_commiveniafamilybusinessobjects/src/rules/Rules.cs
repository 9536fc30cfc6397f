/*
 * Defines the display names that identify the person rules and a method that fills a person rules
 * engine with one instance of each rule class. Each rule class shown passes one of these constants
 * to its base constructor as its name. RulesEngine stores rules under that name, so a constant is
 * both the text shown and the key for Enabled, Enable, Rule and Remove.
 */
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.family.businessobjects.rules.person;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.rules
{
    public static class Rules
    {
        /// <summary>
        /// The values are German display text rather than identifiers, and changing one changes the
        /// key under which its rule is stored and found.
        /// </summary>
        public const string MinimumAgeMarriage =             "Mindestalter zur Ehe";
        public const string MinimumAgeParentship =           "Mindestalter Eltern";
        public const string MinimumAgePartnership =          "Mindestalter Partnerschaft";
        public const string MaximumAgeFather =               "Hoechstalter Vater";
        public const string MaximumAgeMother =               "Hoechstalter Mutter";
        public const string MaximumAgePersonAlive =          "Hoechstalter lebende Person";
        public const string MaximumAgeDeltaSiblings =        "Altersdifferenz zwischen Geschwistern";
        public const string MaximumAgeDeltaPartners =        "Altersdifferenz zwischen Partnern";

        public const string PersonWithoutRelations =         "Person ohne Beziehungen";
        public const string MaximumNumberOfChildren =        "Maximale Anzahl Kinder";
        public const string PersonWithoutImage =             "Bild zur Person";
        public const string PersonWithoutGender =            "Geschlecht zur Person unbekannt";
        public const string PersonWithoutBirthday =          "Geburtsdatum zur Person";
        public const string PersonDeadWithoutDate =          "Sterbedatum zur toten Person";
        public const string EventDateInFuture =              "Datumsangabe zur Person in Zukunft";
        public const string EventWithoutDate =               "Ereignis ohne Datum";

        /// <summary>
        /// Adds sixteen rules and ignores the result of each Add. With RulesEngine a name that is
        /// already present is skipped silently, so calling this twice on one engine adds nothing
        /// new.
        /// </summary>
        public static void CollectPersonRules(IRulesEngine<IPerson> engine)
        {
            engine.Add(new MinimumAgeOfMarriage());
            engine.Add(new MinimumAgeOfPartnership());
            engine.Add(new MinimumAgeOfParenthood());
            engine.Add(new MinimumNumberOfRelations());

            engine.Add(new MaximumNumberOfChildren());
            engine.Add(new MaximumAgeOfFather());

            engine.Add(new MaximumAgeDeltaSiblings());
            engine.Add(new MaximumAgeDeltaPartner());
            engine.Add(new MaximumAgeOfMother());
            engine.Add(new MaximumAgeOfPerson());

            engine.Add(new WithoutPortrait());
            engine.Add(new WithoutBirthdayInformation());
            engine.Add(new MissingDateOfDeath());
            engine.Add(new WithoutGenderInformation());

            engine.Add(new NoFutureDates());
            engine.Add(new EachEventWithDateInformation());
        }
    }
}
