using System;
using System.Reflection;

namespace IxdeNia.Sys
{
    /// <summary>
    /// Gives the metadata name of a type or an assembly.
    /// </summary>
    public interface IMetadataNameProvider : IDisposable
    {
        string GetMetadataName(ICustomAttributeProvider metaData);
    }
}
