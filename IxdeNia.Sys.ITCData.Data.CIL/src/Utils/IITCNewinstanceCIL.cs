/*
 * Creates a new business object, either untyped or as the requested type.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    public interface IITCNewinstanceCIL : IITCObject
    {
        Object NewInstanceMetier();

        CRUD NewInstanceMetier<CRUD>();
    }
}
