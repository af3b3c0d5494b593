/*
 * Configuration provider initialised from a context object and a type.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    using System;

    public interface IITCProviderConfiguration
    {
        void Initialisation(object context, Type type);
    }
}
