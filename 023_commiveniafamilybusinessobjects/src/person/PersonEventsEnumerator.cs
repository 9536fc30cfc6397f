using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.ereignis;

namespace com.mivenia.family.businessobjects.person
{
    /// <summary>
    /// Steps through the events of one person in the order they were added.
    /// </summary>
    internal class PersonEventsEnumerator
    {
        private readonly IEnumerator<PersonEvent> _events;

        public PersonEventsEnumerator(Person person)
        {
            _events = person.GetAllPersonEvents().GetEnumerator();
        }

        public bool MoveNext()
        {
            return _events.MoveNext();
        }

        public PersonEvent Current
        {
            get { return _events.Current; }
        }
    }
}
