/*
 * Defines a disposable campaign tracking entity that adds a Name string to IValnetiaEntity.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface ICampaignTrackingEntity : IValnetiaEntity, System.IDisposable
    {
        #region Properties

        string Name { get; set; }
 
        #endregion 
    }
}
