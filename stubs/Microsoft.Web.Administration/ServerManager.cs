// Stands in for IIS administration (Microsoft.Web.Administration; IIS is a Windows host program). The application
// pools are the <add name="…"/> entries of <ApplicationData>/IisStandIn/applicationHost.config, laid out like IIS's
// (configuration/system.applicationHost/applicationPools); a missing file means no pools. Start and Stop keep the
// pool's state in a "state" attribute of its entry. Only the members the callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public enum ObjectState
    {
        Starting = 0,
        Started = 1,
        Stopping = 2,
        Stopped = 3,
        Unknown = 4
    }

    public sealed class ServerManager : IDisposable
    {
        internal static string ConfigFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IisStandIn", "applicationHost.config"); }
        }

        public ApplicationPoolCollection ApplicationPools
        {
            get
            {
                var pools = File.Exists(ConfigFile)
                    ? XDocument.Load(ConfigFile).Descendants("applicationPools").Elements("add").Select(e => new ApplicationPool((string)e.Attribute("name"))).ToList()
                    : new List<ApplicationPool>();
                return new ApplicationPoolCollection(pools);
            }
        }

        public void Dispose()
        {
        }
    }

    public sealed class ApplicationPoolCollection : IEnumerable<ApplicationPool>
    {
        private readonly List<ApplicationPool> _pools;

        internal ApplicationPoolCollection(List<ApplicationPool> pools)
        {
            _pools = pools;
        }

        public int Count
        {
            get { return _pools.Count; }
        }

        public ApplicationPool this[string name]
        {
            get { return _pools.FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<ApplicationPool> GetEnumerator()
        {
            return _pools.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _pools.GetEnumerator();
        }
    }

    public sealed class ApplicationPool
    {
        internal ApplicationPool(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>Started unless the pool was stopped.</summary>
        public ObjectState State
        {
            get
            {
                var state = (string)Entry(XDocument.Load(ServerManager.ConfigFile)).Attribute("state");
                return state == null ? ObjectState.Started : (ObjectState)Enum.Parse(typeof(ObjectState), state);
            }
        }

        public ObjectState Start()
        {
            return SetState(ObjectState.Started);
        }

        public ObjectState Stop()
        {
            return SetState(ObjectState.Stopped);
        }

        private ObjectState SetState(ObjectState state)
        {
            var doc = XDocument.Load(ServerManager.ConfigFile);
            Entry(doc).SetAttributeValue("state", state.ToString());
            doc.Save(ServerManager.ConfigFile);
            return state;
        }

        private XElement Entry(XDocument doc)
        {
            return doc.Descendants("applicationPools").Elements("add").First(e => Name.Equals((string)e.Attribute("name"), StringComparison.OrdinalIgnoreCase));
        }
    }
}
