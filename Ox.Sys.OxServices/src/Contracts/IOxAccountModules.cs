/*
 * Module list of an account under the XML root name AccountModules: an IITCMethodList of
 * IOxModuleInfo with lookups by string id and an array of all modules.
 */
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Interfaces;
using System.Xml.Serialization;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent account modules.
    /// </summary>
    [XmlRoot("AccountModules")]
    public interface IOxAccountModules : IITCMethodList<IOxModuleInfo>, IITCObject
    {
        bool Contains(string id);
        IOxModuleInfo Find(string id);
        IOxModuleInfo[] Modules { get; }
    }
}
