/*
 * Read-only contract pairing an element's description with its service, synchronizer and facade
 * types.
 */
using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    public interface IArgsValidator
    {
        IITCInfosElement InfosElement { get;}
        Type TypeService{get;}
        Type TypeSyncService{get;}
        Type TypeFacade{get;}
    }
}
