/*
 * Returns option values that match a predicate for an identity, as an array.
 */
#region using
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;


#endregion


namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListOptionValuesCRUDService
    {
        IDataOptionValues[] Select(IWSIdentity identity, IITCCritere predicate);
    }
}
