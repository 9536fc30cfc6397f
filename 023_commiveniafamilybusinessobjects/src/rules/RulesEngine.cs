/*
 * Keeps the rules for objects of type T keyed by rule name, with an on/off flag per rule and a
 * switch for the whole engine. Add, Remove, Enable and the lookups all go through the private
 * Find, which scans the dictionary keys. Enabled combines the engine switch with the rule's own
 * flag, so turning the engine off hides every rule without touching their flags.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.family.businessobjects.rules
{
    public class RulesEngine<T> : IRulesEngine<T>, IBusinessService
    {
        /// <summary>
        /// The key is the rule's Name at the time it was added. Strings compare case-sensitively
        /// here, so two names that differ only in case are separate rules.
        /// </summary>
        private readonly Dictionary<string, IRule<T>> _mapRules = new Dictionary<string, IRule<T>>();

        ///////////////////////////////////////////////////////////////////////

        public RulesEngine()
        {
            EngineEnabled = true;
        }

        ///////////////////////////////////////////////////////////////////////

        private bool Contains(string name)
        {
            Assert.AssertNotNullOrEmpty(name, "name");

            return Find(name) != null;
        }

        ///////////////////////////////////////////////////////////////////////

        private IRule<T> Find(string name)
        {
            Assert.AssertNotNullOrEmpty(name, "name");

            // This is a linear scan with ordinal string equality. It finds the same entry a direct
            // dictionary lookup would, but returns null instead of throwing for an absent name.
            foreach (var vRuleName in _mapRules.Keys)
            {
                if (vRuleName == name)
                {
                    return _mapRules[vRuleName];
                }
            }

            return null;
        }

        ///////////////////////////////////////////////////////////////////////

        public bool EngineEnabled { get; set; }

        ///////////////////////////////////////////////////////////////////////

        public bool Add(IRule<T> rule)
        {
            Assert.AssertNotNull(rule, "rule");
            Assert.AssertNotNullOrEmpty(rule.Name, "name");
            Assert.AssertNotNullOrEmpty(rule.ValidationDescr, "description");

            // A duplicate name is rejected, and the first rule registered under it stays in place.
            if (!Contains(rule.Name))
            {
                _mapRules[rule.Name] = rule;
                return true;
            }

            return false;
        }

        ///////////////////////////////////////////////////////////////////////

        public void Remove(string name)
        {
            Assert.AssertNotNullOrEmpty(name, "name");

            // Keys are unique, so the loop body runs at most once, and an unknown name does
            // nothing.
            while (Contains(name))
            {
                _mapRules.Remove(Find(name).Name);
            }
        }

        ///////////////////////////////////////////////////////////////////////

        public bool Enabled(string name)
        {
            Assert.AssertNotNullOrEmpty(name, "name");

            // The engine switch wins over the rule flag, so with EngineEnabled false this returns
            // false even for a rule whose own Enabled is true. An unknown name also gives false.
            if (!EngineEnabled)
            {
                return false;
            }

            var r = Find(name);
            return r != null && r.Enabled;
        }

        ///////////////////////////////////////////////////////////////////////

        public IRule<T> Rule(string name)
        {
            Assert.AssertNotNullOrEmpty(name, "name");

            return Find(name);
        }

        ///////////////////////////////////////////////////////////////////////

        public void Enable(string name, bool enabled)
        {
            Assert.AssertNotNullOrEmpty(name, "name");

            var r = Find(name);
            Assert.AssertNotNull(r, "r");
            if (r != null)
            {
                r.Enabled = enabled;
            }
        }

        ///////////////////////////////////////////////////////////////////////

        public void EnableAll()
        {
            // Only the per-rule flags are set and EngineEnabled is left as it is, so a disabled
            // engine still reports every rule as off.
            foreach (var vRule in _mapRules.Values)
            {
                vRule.Enabled = true;
            }
        }

        ///////////////////////////////////////////////////////////////////////

        public IEnumerable<IRule<T>> Rules
        {
            get
            {
                foreach (var vRule in _mapRules.Values)
                {
                    yield return vRule;
                }
            }
        }
    }
}
