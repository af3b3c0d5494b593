/*
 * Gives row loops the row reader, the decorator that fills each item, the sender, and item
 * creation.
 */
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    internal interface IITCArgsNewinstanceCIL : IITCObject, IITCNewinstanceCIL
    {
        object Sender { get; }
        DTypeInfoContratCIL Decorator { get; }
        ReaderFluxData Reader { get; }
    }
}
