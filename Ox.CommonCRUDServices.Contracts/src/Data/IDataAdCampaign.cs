using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Record of the ad campaign table, as the CRUD services hand it on.
    /// </summary>
    public interface IDataAdCampaign : IData
    {
    }
}
