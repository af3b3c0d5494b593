/*
 * Attribute contract that builds an IITCProviderConfiguration from a context object and a type.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
    using System;
    using System.Runtime.InteropServices;

    public interface IConfigurationQueryAttribute : _Attribute
    {
        IITCProviderConfiguration NewConfiguration(object context, Type type);
    }
}
