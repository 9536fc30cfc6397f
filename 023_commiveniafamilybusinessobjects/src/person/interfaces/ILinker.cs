using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// Links a person to a relative through the father and mother ids, and finds such relatives.
    /// </summary>
    public interface ILinker
    {
        bool Link(IPerson relative);
        IEnumerable<IPerson> Lookup();
    }
}
