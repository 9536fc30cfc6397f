/*
 * Extension methods read, set and derive a person's events and infer the alive flag from
 * relatives' dates. EventOfType is the single-event lookup behind EventDate, EventYear,
 * SetEventTechnicalDate and the parent checks in CompleteEvents, so a duplicated event type makes
 * those throw. CompleteEvents calls MarriedTo and AddBirthOfChild to add partnership and
 * birth-of-child events. It then sets Lebt to false by age limits, but only while Lebt is still
 * unknown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft.partner.schwiegereltern;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;

namespace com.mivenia.family.businessobjects.person
{
    public static class PersonEventManagement
    {
        public static ILogAdapter Logger = new LogAdapter(LogManager.GetLogger(typeof (PersonEventManagement)));
        /// <summary>
        /// Static initializers run before the class is first used, so Application.Instanz must
        /// already provide the IResourceManager at that moment.
        /// </summary>
        public static IResourceManager ResourceManager = Application.Instanz.GetRootService<IResourceManager>();

        public static IEnumerable<IPersonEvent> EventsOfType(this IPerson person, EventType type)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // C# prefers instance methods to extension methods, so this call binds to an
                // EventsOfType member of IPerson when one exists; the wrapper only adds the tracer
                // scope.
                return person.EventsOfType(type);
            }
        }

        public static IPersonEvent EventOfType(this IPerson person, EventType type)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // firstEvent ends as the last event seen, which is the only one unless the count
                // check throws; with no events it stays null.
                var count = 0;
                var firstEvent = default(IPersonEvent);
                foreach (var ev in person.EventsOfType(type))
                {
                    ++count;
                    firstEvent = ev;
                }
                // More than one event of the type throws an ArgumentException whose localized
                // message names the person and the type as text.
                if (count > 1)
                    throw new ArgumentException(ResourceManager.GetMessage("zur_person_0_sind_mehrere_ereignisse_vom_typ_1_definiert_", person.Name, Converter.ConvertToString<EventType>(type)));
                return firstEvent;
            }
        }

        public static IEventTime EventDate(this IPerson person, EventType type)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                var personEvent = person.EventOfType(type);
                // A person without such an event gets EventTime.Empty here, never null.
                return personEvent != null ? personEvent.EventTime : EventTime.Empty;
            }
        }

        public static int? EventYear(this Person person, EventType type)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                return EventOfType(person, type).YearOfDate();
            }
        }


        /// <summary>
        /// An existing PersonEvent is removed and re-added with the new time only if date has a
        /// value, so a date without value deletes the event. With no event, one is created only for
        /// a date with a value, by default a GeneralEvent with empty texts. date is dereferenced in
        /// both branches, so it must not be null.
        /// </summary>
        public static void SetEventTechnicalDate(this IPerson person, EventType type, IEventTime date,Func<EventType, IEventTime, PersonEvent> createEvent)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                var ev = person.EventOfType(type) as PersonEvent;
                if (ev != null)
                {
                    person.RemovePersonEvent(ev);
                    if (date.HasValue)
                    {
                        ev.EventTime = date;
                        person.AddPersonEvent(ev);
                    }
                }
                else if(date.HasValue)
                {
                    if (createEvent == null)
                    {
                        createEvent = (EventType typ, IEventTime dt) => new GeneralEvent(typ, dt, string.Empty, string.Empty);
                    }
                    ev = createEvent(type, date);
                    person.AddPersonEvent(ev);
                }
            }
        }

        public static bool MarriedTo(this IPerson person, IPerson otherPerson)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // Each marriage event is cast to Marriage, and a match of otherPerson by == on
                // Wife or Husband returns true at once.
                foreach (Marriage marriage in person.EventsOfType(EventType.Marriage))
                    if (marriage.Wife == otherPerson || marriage.Husband == otherPerson)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Lazy iterator: the tracer starts only when enumeration begins and is disposed with the
        /// enumerator; it filters PersonEvents by EventType directly.
        /// </summary>
        public static IEnumerable<IPersonEvent> FindEreignisse(this Person person, EventType typ)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                foreach (var ev in person.PersonEvents)
                    if (ev.EventType == typ)
                        yield return ev;
            }
        }

        public static void AddBirthOfChild(this IPerson parent, IPerson child)
        {
            // A null child, a child without Birth, or a child already linked by an existing
            // BirthOfChild event leaves the parent unchanged.
            var birthOfChild = child != null ? child.Birth : null;
            if (birthOfChild == null)
                return;
            if (parent.PersonEvents.OfType<BirthOfChild>().Any((boc) => boc.Child == child))
                return;
            var ev = new BirthOfChild(birthOfChild, child, ResourceManager.GetMessage("geburtstag_von_0_", child.Name));
            parent.AddPersonEvent(ev);
            // With the parent's state unknown, a child birth 90 years back gives 90 > 85 and marks
            // the parent dead; exactly 85 years leaves Lebt null.
            if (!parent.Lebt.HasValue)
            {
                var count = ev.YearsSince();
                if (count > 85)
                    parent.Lebt = false;
            }
        }

        public static void RemoveBirthOfChild(this IPerson parent, IPerson child)
        {
            // ToArray copies the matches first, so PersonEvents is not changed while it is being
            // enumerated.
            foreach (var boc in parent.PersonEvents.OfType<BirthOfChild>().Where((boc) => boc.Child == child).ToArray())
                parent.RemovePersonEvent(boc);
        }

        static public void CompleteEvents(this IPerson person)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                var ps = person.CurrentPartner as Person;
                // A current partner who is a Person but appears in no Marriage event gets a
                // Partnership event with an empty time.
                if (ps != null && !person.MarriedTo(ps))
                    person.AddPersonEvent(new Partnership(person, ps, EventTime.Empty));
                //Add Birth of all children
                foreach (var relationShip in person.Kinder)
                {
                    person.AddBirthOfChild(relationShip.Relative);
                    var deathEvent = relationShip.Relative.Death;
                    // A child who died more than 85 years ago also marks this person dead while
                    // the state is unknown.
                    if (deathEvent != null && !person.Lebt.HasValue && deathEvent.YearsSince() > 85)
                        person.Lebt = false;
                }
                // A parent born more than 125 years ago settles the state too: a mother born 130
                // years back gives 130 > 125 and Lebt false. The father is checked only if Lebt is
                // still null.
                if (!person.Lebt.HasValue)
                {
                    var mother = person.BiologicalMother as Person;
                    if (mother != null)
                    {
                        var birth = mother.EventOfType(EventType.Birth);
                        if (birth != null && birth.YearsSince() > 125)
                            person.Lebt = false;
                    }
                }
                if (!person.Lebt.HasValue)
                {
                    var father = person.BiologicalFather as Person;
                    if (father != null)
                    {
                        var birth = father.EventOfType(EventType.Birth);
                        if (birth != null && birth.YearsSince() > 125)
                            person.Lebt = false;
                    }
                }
            }
        }
    }
}
