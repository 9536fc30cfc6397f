// Stands in for System.DirectoryServices.AccountManagement's PrincipalContext (Windows machine/domain accounts; Mono has
// no such assembly): on this machine there is no Windows account store, so ValidateCredentials confirms no credentials.
// The groups of a domain context live in the stand-in's directory file (DirectoryStore.cs). Only the members the callers use.
using System;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Machine,
        Domain,
        ApplicationDirectory
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType)
        {
            ContextType = contextType;
        }

        /// <summary>The name is the domain whose directory file (DirectoryStore.cs) the groups are read from and written to.</summary>
        public PrincipalContext(ContextType contextType, string name)
        {
            ContextType = contextType;
            Name = name;
        }

        public ContextType ContextType { get; private set; }

        public string Name { get; private set; }

        /// <summary>No Windows account store here: no user name and password are confirmed.</summary>
        public bool ValidateCredentials(string userName, string password)
        {
            return false;
        }

        public void Dispose()
        {
        }
    }
}
