/*
 * Keyed instance description through IITCIdInstance. IT must itself implement this interface.
 * IsPersistant reports persistence.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCReflection
{
    public interface IITCUnicInstanceInfo<Key, IT> : 
           IITCInstanceInfo,
           IITCIdInstance<Key, IT> 
           where IT : IITCUnicInstanceInfo<Key,IT>
    {
        Boolean IsPersistant { get; }
    }
}
