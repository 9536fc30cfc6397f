// Stands in for the directory server (Active Directory) that System.DirectoryServices and its AccountManagement
// layer talk to: one small XML file per domain, <ApplicationData>/DirectoryStandIn/<domain>.xml, holding entries
// with their attributes (<entry dn="CN=x,DC=example,DC=local"><p n="objectClass">group</p>…</entry>). A missing
// file is an empty directory. Also the LDAP filter matching the searchers use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace System.DirectoryServices
{
    internal class DirectoryRecord
    {
        public string Dn;
        public readonly Dictionary<string, List<string>> Props = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public string Get(string name)
        {
            List<string> values;
            return Props.TryGetValue(name, out values) && values.Count > 0 ? values[0] : null;
        }

        public List<string> All(string name)
        {
            List<string> values;
            if (!Props.TryGetValue(name, out values)) Props[name] = values = new List<string>();
            return values;
        }

        public bool IsClass(string objectClass)
        {
            return All("objectClass").Contains(objectClass, StringComparer.OrdinalIgnoreCase);
        }
    }

    internal static class DirectoryStore
    {
        public static string FileOf(string domain)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DirectoryStandIn", domain + ".xml");
        }

        /// <summary>"example.local" gives "DC=example,DC=local".</summary>
        public static string RootDn(string domain)
        {
            return string.Join(",", domain.Split('.').Select(p => "DC=" + p));
        }

        /// <summary>The domain a DN lives in: "CN=a,DC=example,DC=local" gives "example.local".</summary>
        public static string DomainOf(string dn)
        {
            return string.Join(".", dn.Split(',').Select(p => p.Trim())
                .Where(p => p.StartsWith("DC=", StringComparison.OrdinalIgnoreCase)).Select(p => p.Substring(3)));
        }

        public static List<DirectoryRecord> Load(string domain)
        {
            var result = new List<DirectoryRecord>();
            var file = FileOf(domain);
            if (!File.Exists(file)) return result;
            foreach (var e in XDocument.Load(file).Root.Elements("entry"))
            {
                var record = new DirectoryRecord { Dn = (string)e.Attribute("dn") };
                foreach (var p in e.Elements("p")) record.All((string)p.Attribute("n")).Add(p.Value);
                result.Add(record);
            }
            return result;
        }

        public static void Save(string domain, List<DirectoryRecord> records)
        {
            var file = FileOf(domain);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            new XDocument(new XElement("directory", records.Select(r => new XElement("entry", new XAttribute("dn", r.Dn),
                r.Props.SelectMany(kv => kv.Value.Select(v => new XElement("p", new XAttribute("n", kv.Key), v))))))).Save(file);
        }

        public static DirectoryRecord Find(List<DirectoryRecord> records, string dn)
        {
            return records.FirstOrDefault(r => string.Equals(r.Dn, dn, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Writes one entry back (replacing the stored one with the same DN, or adding it).</summary>
        public static void Put(DirectoryRecord record)
        {
            var domain = DomainOf(record.Dn);
            var records = Load(domain);
            records.RemoveAll(r => string.Equals(r.Dn, record.Dn, StringComparison.OrdinalIgnoreCase));
            records.Add(record);
            Save(domain, records);
        }

        /// <summary>Removes an entry and its DN from every member list.</summary>
        public static void Remove(string dn)
        {
            var domain = DomainOf(dn);
            var records = Load(domain);
            records.RemoveAll(r => string.Equals(r.Dn, dn, StringComparison.OrdinalIgnoreCase));
            foreach (var r in records) r.All("member").RemoveAll(m => string.Equals(m, dn, StringComparison.OrdinalIgnoreCase));
            Save(domain, records);
        }

        /// <summary>
        /// Compiles an LDAP filter such as "(&amp;(objectClass=group)(cn=a\2ab))": &amp;, |, !, attr=value with *
        /// wildcards and \xx escapes, compared without regard to case.
        /// </summary>
        public static Func<DirectoryRecord, bool> Filter(string filter)
        {
            if (string.IsNullOrEmpty(filter)) return r => true;
            int pos = 0;
            var f = ParseFilter(filter.Trim(), ref pos);
            return f;
        }

        private static Func<DirectoryRecord, bool> ParseFilter(string s, ref int pos)
        {
            if (s[pos] != '(') throw new ArgumentException("Ungültiger LDAP-Filter: " + s);
            pos++;
            Func<DirectoryRecord, bool> result;
            char op = s[pos];
            if (op == '&' || op == '|' || op == '!')
            {
                pos++;
                var parts = new List<Func<DirectoryRecord, bool>>();
                while (s[pos] == '(') parts.Add(ParseFilter(s, ref pos));
                if (op == '&') result = r => parts.All(p => p(r));
                else if (op == '|') result = r => parts.Any(p => p(r));
                else result = r => !parts[0](r);
            }
            else
            {
                int end = s.IndexOf(')', pos);
                var item = s.Substring(pos, end - pos);
                pos = end;
                int eq = item.IndexOf('=');
                var attr = item.Substring(0, eq);
                var pattern = item.Substring(eq + 1);
                if (pattern == "*") result = r => r.All(attr).Count > 0;
                else
                {
                    var pieces = pattern.Split('*').Select(Unescape).ToArray();
                    result = r => r.All(attr).Any(v => Matches(v, pieces));
                }
            }
            pos++; // ')'
            return result;
        }

        private static bool Matches(string value, string[] pieces)
        {
            if (pieces.Length == 1) return string.Equals(value, pieces[0], StringComparison.OrdinalIgnoreCase);
            var cmp = StringComparison.OrdinalIgnoreCase;
            if (!value.StartsWith(pieces[0], cmp) || !value.EndsWith(pieces[pieces.Length - 1], cmp)) return false;
            int at = pieces[0].Length;
            for (int i = 1; i < pieces.Length - 1; i++)
            {
                int found = value.IndexOf(pieces[i], at, cmp);
                if (found < 0) return false;
                at = found + pieces[i].Length;
            }
            return at <= value.Length - pieces[pieces.Length - 1].Length;
        }

        private static string Unescape(string value)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 2 < value.Length)
                {
                    sb.Append((char)Convert.ToInt32(value.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else sb.Append(value[i]);
            }
            return sb.ToString();
        }
    }
}
