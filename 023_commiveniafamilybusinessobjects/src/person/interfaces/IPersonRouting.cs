using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// A person as the relation analyzer walks it: the direct links with their half, step and ex
    /// flags.
    /// </summary>
    public interface IPersonRouting
    {
        string DisplayingName { get; }
        bool IsMale { get; }
        IDictionary<IPersonRouting, RelationAttributes> Parents { get; }
        IDictionary<IPersonRouting, RelationAttributes> Children { get; }
        IDictionary<IPersonRouting, RelationAttributes> Siblings { get; }
        IDictionary<IPersonRouting, RelationAttributes> Partners { get; }
        IEnumerable<IPersonRouting> Friends { get; }
    }
}
