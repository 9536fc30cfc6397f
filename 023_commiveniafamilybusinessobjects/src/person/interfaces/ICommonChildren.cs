using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// Told about the children two partners share when their partnership cannot be removed.
    /// </summary>
    public interface ICommonChildren
    {
        void Announce(IEnumerable<IPerson> commonChildren);
    }
}
