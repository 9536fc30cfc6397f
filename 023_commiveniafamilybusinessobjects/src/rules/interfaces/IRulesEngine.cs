using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.rules.interfaces
{
    /// <summary>
    /// The rules for objects of type T, kept by name.
    /// </summary>
    public interface IRulesEngine<T>
    {
        bool EngineEnabled { get; set; }
        bool Add(IRule<T> rule);
        void Remove(string name);
        bool Enabled(string name);
        IRule<T> Rule(string name);
        void Enable(string name, bool enabled);
        void EnableAll();
        IEnumerable<IRule<T>> Rules { get; }
    }
}
