/*
 * Order progress state reads for an identity: a lookup by numeric ID, a lookup by mnemonic name,
 * and a predicate select.
 */
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListOrderProgressStateCRUDService
    {
        /// <summary>
        /// Despite Name in the method name, both lookups return the whole state object.
        /// </summary>
        IDataOrderProgressState GetOrderProgressStateNameFromOrderProgressStateID(IWSIdentity identity, int OrderProgressStateID);
        IDataOrderProgressState GetOrderProgressStateNameFromMnemonicName(IWSIdentity identity, string MnemonicName);
        IDataOrderProgressState[] Select(IWSIdentity identity, IITCCritere predicate);
    }
}
