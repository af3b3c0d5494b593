/*
 * Exposes an OnError event through which errors reach subscribers.
 */
using IxdeNia.Sys;

namespace IxdeNia.Sys.Interfaces
{
    public interface IITCEventErrorProvider
    {
        event ITCEventErrorsHandler OnError;
    }
}
