/*
 * Defines two contracts. A factory returns resource information for a resource name and type. That
 * information exposes the source assembly, the ResourceManager and string lookup by name.
 */
using System;
using System.Reflection;
using System.Resources;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.OxRessourceManager
{
    public interface IGetInfosRessourceManager
    {
        IITCInfosRessourceManager GetRessourceManager(string nameRessource, Type type);
    }
    public interface IITCInfosRessourceManager
    {
        Assembly AssemblyRessource { get; }
        String GetString(string name);
        ResourceManager ResourceMan { get; }
    }
}
