/*
 * Filters a security key within a call context; Reset switches the filter to a new service
 * dictionary.
 */
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxServices.Contracts
{
    public interface IOxSecurityKeyFilter : IITCSyncClasse
    {
        void Reset(IOxWSDictonary newDictionary);
        string Filter(string securityKey, object callContext);
    }
}
