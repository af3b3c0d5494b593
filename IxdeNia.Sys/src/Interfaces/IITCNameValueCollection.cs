/*
 * Synchronised string name/value collection contract. Add and Set are separate operations, and
 * GetValues returns an array per name while Get returns one string.
 */
using System.Runtime;
using System.Security;
using System.Security.Permissions;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Interfaces
{
    public interface IITCNameValueCollection : IITCNameObjectCollectionBase, IITCSyncClasse
    {
        void Add(string name, string value);
        void Set(string name, string value);
        string Get(string name);
        string[] GetValues(string name);
        string[] AllKeys { get; }
    }
}
