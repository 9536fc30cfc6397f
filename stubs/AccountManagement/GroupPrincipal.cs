// Stands in for System.DirectoryServices.AccountManagement's groups (Windows domain accounts; Mono has no such
// assembly): GroupPrincipal, its member collection and the query-by-example searcher, kept in the stand-in's
// directory file (DirectoryStore.cs). Only the members the callers use.
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum IdentityType
    {
        SamAccountName,
        Name,
        UserPrincipalName,
        DistinguishedName,
        Sid,
        Guid
    }

    public enum GroupScope
    {
        Local,
        Global,
        Universal
    }

    public class PrincipalExistsException : Exception
    {
        public PrincipalExistsException(string message) : base(message) { }
    }

    public class NoMatchingPrincipalException : Exception
    {
        public NoMatchingPrincipalException(string message) : base(message) { }
    }

    public abstract class Principal : IDisposable
    {
        /// <summary>The stored entry once the principal is saved or found; null for a new or query principal.</summary>
        internal DirectoryRecord Record;

        protected Principal(PrincipalContext context)
        {
            Context = context;
        }

        public PrincipalContext Context { get; private set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string SamAccountName { get; set; }

        public string DistinguishedName
        {
            get { return Record == null ? null : Record.Dn; }
        }

        public object GetUnderlyingObject()
        {
            if (Record == null) throw new InvalidOperationException("Der Principal ist noch nicht gespeichert.");
            return new DirectoryEntry(Record);
        }

        public abstract void Save();

        public void Delete()
        {
            if (Record == null) throw new InvalidOperationException("Der Principal ist noch nicht gespeichert.");
            DirectoryStore.Remove(Record.Dn);
            Record = null;
        }

        public void Dispose()
        {
        }

        /// <summary>Finds the entries of one object class by an identity value.</summary>
        internal static IEnumerable<DirectoryRecord> FindRecords(PrincipalContext context, string objectClass, IdentityType? type, string value)
        {
            var cmp = StringComparer.OrdinalIgnoreCase;
            return DirectoryStore.Load(context.Name).Where(r => r.IsClass(objectClass) &&
                ((type == null || type == IdentityType.SamAccountName) && cmp.Equals(r.Get("sAMAccountName"), value)
                 || (type == null || type == IdentityType.Name) && cmp.Equals(r.Get("name"), value)
                 || (type == null || type == IdentityType.UserPrincipalName) && cmp.Equals(r.Get("userPrincipalName"), value)
                 || (type == null || type == IdentityType.DistinguishedName) && cmp.Equals(r.Dn, value)));
        }
    }

    public class GroupPrincipal : Principal
    {
        // groupType flags as Active Directory stores them
        private const int GlobalFlag = 0x2, LocalFlag = 0x4, UniversalFlag = 0x8, SecurityFlag = unchecked((int)0x80000000);

        public GroupPrincipal(PrincipalContext context) : base(context)
        {
            Members = new PrincipalCollection(this);
        }

        public GroupPrincipal(PrincipalContext context, string samAccountName) : this(context)
        {
            SamAccountName = samAccountName;
        }

        public GroupScope? GroupScope { get; set; }

        public PrincipalCollection Members { get; private set; }

        public static GroupPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return FromRecord(context, FindRecords(context, "group", identityType, identityValue).FirstOrDefault());
        }

        public static GroupPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            return FromRecord(context, FindRecords(context, "group", null, identityValue).FirstOrDefault());
        }

        internal static GroupPrincipal FromRecord(PrincipalContext context, DirectoryRecord record)
        {
            if (record == null) return null;
            var group = new GroupPrincipal(context)
            {
                Record = record,
                Name = record.Get("name"),
                SamAccountName = record.Get("sAMAccountName"),
                Description = record.Get("description")
            };
            int flags;
            if (int.TryParse(record.Get("groupType"), out flags))
                group.GroupScope = (flags & UniversalFlag) != 0 ? AccountManagement.GroupScope.Universal
                                 : (flags & LocalFlag) != 0 ? AccountManagement.GroupScope.Local
                                 : AccountManagement.GroupScope.Global;
            group.Members.Load(record.All("member"));
            return group;
        }

        /// <summary>Creates the group (CN from Name, else from SamAccountName) or writes the changed properties.</summary>
        public override void Save()
        {
            if (Record == null)
            {
                var cn = Name ?? SamAccountName;
                if (FindRecords(Context, "group", null, cn).Any())
                    throw new PrincipalExistsException("Das Objekt ist bereits vorhanden: " + cn);
                Record = new DirectoryRecord { Dn = "CN=" + cn + "," + DirectoryStore.RootDn(Context.Name) };
                Record.All("objectClass").AddRange(new[] { "top", "group" });
                Record.All("cn").Add(cn);
                Record.All("name").Add(cn);
                Record.All("sAMAccountName").Add(SamAccountName ?? cn);
            }
            var description = Record.All("description");
            description.Clear();
            if (Description != null) description.Add(Description);
            var scope = GroupScope ?? AccountManagement.GroupScope.Global;
            var flag = scope == AccountManagement.GroupScope.Universal ? UniversalFlag : scope == AccountManagement.GroupScope.Local ? LocalFlag : GlobalFlag;
            Record.Props["groupType"] = new List<string> { (flag | SecurityFlag).ToString() };
            Record.Props["member"] = Members.Dns.ToList();
            DirectoryStore.Put(Record);
        }
    }

    /// <summary>The direct members of a group, written by the group's Save.</summary>
    public class PrincipalCollection
    {
        private readonly GroupPrincipal _group;
        internal readonly List<string> Dns = new List<string>();

        internal PrincipalCollection(GroupPrincipal group)
        {
            _group = group;
        }

        internal void Load(IEnumerable<string> dns)
        {
            Dns.Clear();
            Dns.AddRange(dns);
        }

        public bool Contains(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return FindDns(context, identityType, identityValue).Any(dn => Dns.Contains(dn, StringComparer.OrdinalIgnoreCase));
        }

        public void Add(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var dn = FindDns(context, identityType, identityValue).FirstOrDefault();
            if (dn == null) throw new NoMatchingPrincipalException("Es wurde kein passender Principal gefunden: " + identityValue);
            if (Contains(context, identityType, identityValue))
                throw new PrincipalExistsException("Der Principal ist bereits Mitglied der Gruppe " + _group.Name + ".");
            Dns.Add(dn);
        }

        public bool Remove(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var dns = FindDns(context, identityType, identityValue).ToList();
            return Dns.RemoveAll(d => dns.Contains(d, StringComparer.OrdinalIgnoreCase)) > 0;
        }

        private static IEnumerable<string> FindDns(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return Principal.FindRecords(context, "user", identityType, identityValue)
                .Concat(Principal.FindRecords(context, "group", identityType, identityValue)).Select(r => r.Dn);
        }
    }

    /// <summary>Query by example: finds the saved groups whose set properties (Name, SamAccountName, Description) match; * is a wildcard.</summary>
    public class PrincipalSearcher : IDisposable
    {
        private readonly Principal _queryFilter;

        public PrincipalSearcher(Principal queryFilter)
        {
            _queryFilter = queryFilter;
        }

        public Principal FindOne()
        {
            return FindAll().FirstOrDefault();
        }

        public PrincipalSearchResult<Principal> FindAll()
        {
            var q = _queryFilter;
            var match = DirectoryStore.Filter("(&(objectClass=group)" + Item("name", q.Name) + Item("sAMAccountName", q.SamAccountName)
                                              + Item("description", q.Description) + ")");
            return new PrincipalSearchResult<Principal>(DirectoryStore.Load(q.Context.Name).Where(match)
                .Select(r => (Principal)GroupPrincipal.FromRecord(q.Context, r)).ToList());
        }

        private static string Item(string attribute, string value)
        {
            if (value == null) return string.Empty;
            return "(" + attribute + "=" + value.Replace("\\", "\\5c").Replace("(", "\\28").Replace(")", "\\29") + ")";
        }

        public void Dispose()
        {
        }
    }

    public class PrincipalSearchResult<T> : IEnumerable<T>, IDisposable
    {
        private readonly List<T> _items;

        internal PrincipalSearchResult(List<T> items)
        {
            _items = items;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        Collections.IEnumerator Collections.IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
