/*
 * Read contract returning ad campaigns that match a predicate, as an array.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListAdCampaignCRUDService
    {
        IDataAdCampaign[] Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
