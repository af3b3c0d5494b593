/*
 * Read-only access to one load's data source and destination.
 */
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    public interface IITCFluxToEntityCRUD<Source, Dest> : IITCObject
    {
        Source DatasSource { get; }
        Dest Destination { get; }
    }
}
