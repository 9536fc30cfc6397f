// Stands in for System.DirectoryServices (LDAP access to Active Directory; Mono's copy needs a reachable LDAP
// server): DirectoryEntry, DirectorySearcher and their property collections, answering from the stand-in's
// directory file (DirectoryStore.cs). Only the members the callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    public class DirectoryEntry : Component
    {
        private DirectoryRecord _record;

        /// <summary>"LDAP://example.local" binds to the domain root, "LDAP://CN=a,DC=example,DC=local" to an entry.</summary>
        public DirectoryEntry(string path)
        {
            Path = path;
            var rest = path.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase) ? path.Substring(7) : path;
            if (rest.Contains("="))
            {
                Dn = rest;
                Domain = DirectoryStore.DomainOf(rest);
            }
            else
            {
                Domain = rest;
                Dn = DirectoryStore.RootDn(rest);
                _record = new DirectoryRecord { Dn = Dn };
                _record.All("objectClass").Add("domainDNS");
            }
        }

        internal DirectoryEntry(DirectoryRecord record)
            : this("LDAP://" + record.Dn)
        {
            _record = record;
        }

        internal string Dn { get; private set; }

        internal string Domain { get; private set; }

        public string Path { get; private set; }

        /// <summary>Throws like a directory server when the entry does not exist.</summary>
        internal DirectoryRecord Record
        {
            get
            {
                if (_record == null)
                {
                    _record = DirectoryStore.Find(DirectoryStore.Load(Domain), Dn);
                    if (_record == null)
                        throw new COMException("There is no such object on the server.", unchecked((int)0x80072030));
                }
                return _record;
            }
        }

        public PropertyCollection Properties
        {
            get { return new PropertyCollection(Record); }
        }

        /// <summary>The most specific object class, e.g. "group" or "user".</summary>
        public string SchemaClassName
        {
            get { return Record.All("objectClass").LastOrDefault(); }
        }

        public void CommitChanges()
        {
            DirectoryStore.Put(Record);
        }
    }

    public class PropertyCollection
    {
        private readonly DirectoryRecord _record;

        internal PropertyCollection(DirectoryRecord record)
        {
            _record = record;
        }

        public PropertyValueCollection this[string propertyName]
        {
            get { return new PropertyValueCollection(_record.All(propertyName)); }
        }

        public ICollection PropertyNames
        {
            get { return _record.Props.Where(kv => kv.Value.Count > 0).Select(kv => kv.Key).ToList(); }
        }

        public bool Contains(string propertyName)
        {
            return _record.Get(propertyName) != null;
        }
    }

    public class PropertyValueCollection : IEnumerable
    {
        private readonly List<string> _values;

        internal PropertyValueCollection(List<string> values)
        {
            _values = values;
        }

        /// <summary>Null without a value, the value itself with one, an array with several.</summary>
        public object Value
        {
            get
            {
                if (_values.Count == 0) return null;
                if (_values.Count == 1) return _values[0];
                return _values.Cast<object>().ToArray();
            }
            set
            {
                _values.Clear();
                if (value is IEnumerable && !(value is string))
                    foreach (var v in (IEnumerable)value) _values.Add(Convert.ToString(v));
                else if (value != null)
                    _values.Add(Convert.ToString(value));
            }
        }

        public int Count
        {
            get { return _values.Count; }
        }

        public int Add(object value)
        {
            _values.Add(Convert.ToString(value));
            return _values.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return _values.GetEnumerator();
        }
    }

    public class DirectorySearcher : Component
    {
        private readonly DirectoryEntry _searchRoot;

        public DirectorySearcher(DirectoryEntry searchRoot)
        {
            _searchRoot = searchRoot;
            PropertiesToLoad = new StringCollection();
        }

        public string Filter { get; set; }

        /// <summary>Kept for the callers; the stand-in always returns every attribute.</summary>
        public StringCollection PropertiesToLoad { get; private set; }

        public SearchResult FindOne()
        {
            return FindAll().Cast<SearchResult>().FirstOrDefault();
        }

        /// <summary>Entries below the search root that match the filter.</summary>
        public SearchResultCollection FindAll()
        {
            var match = DirectoryStore.Filter(Filter);
            var root = "," + _searchRoot.Dn;
            return new SearchResultCollection(DirectoryStore.Load(_searchRoot.Domain)
                .Where(r => r.Dn.EndsWith(root, StringComparison.OrdinalIgnoreCase) && match(r))
                .Select(r => new SearchResult(r)).ToList());
        }
    }

    public class SearchResultCollection : IEnumerable, IDisposable
    {
        private readonly List<SearchResult> _results;

        internal SearchResultCollection(List<SearchResult> results)
        {
            _results = results;
        }

        public int Count
        {
            get { return _results.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return _results.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class SearchResult
    {
        private readonly DirectoryRecord _record;

        internal SearchResult(DirectoryRecord record)
        {
            _record = record;
        }

        public string Path
        {
            get { return "LDAP://" + _record.Dn; }
        }

        public ResultPropertyCollection Properties
        {
            get { return new ResultPropertyCollection(_record); }
        }

        public DirectoryEntry GetDirectoryEntry()
        {
            return new DirectoryEntry(_record);
        }
    }

    public class ResultPropertyCollection
    {
        private readonly DirectoryRecord _record;

        internal ResultPropertyCollection(DirectoryRecord record)
        {
            _record = record;
        }

        public ResultPropertyValueCollection this[string name]
        {
            get { return new ResultPropertyValueCollection(_record.Props.ContainsKey(name) ? _record.Props[name] : new List<string>()); }
        }

        public ICollection PropertyNames
        {
            get { return _record.Props.Keys.ToList(); }
        }
    }

    public class ResultPropertyValueCollection : IEnumerable
    {
        private readonly List<string> _values;

        internal ResultPropertyValueCollection(List<string> values)
        {
            _values = values;
        }

        public int Count
        {
            get { return _values.Count; }
        }

        public object this[int index]
        {
            get { return _values[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return _values.GetEnumerator();
        }
    }
}
