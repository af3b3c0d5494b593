/*
 * Declares a factory for campaign tracking entities and their list entity; it does not extend
 * IOxEntityFactory.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    public interface ICampaignTrackingFactory
    {
        #region Methods

        ICampaignTrackingEntity NewCampaignTrackingEntity();

        ICampaignTrackingListEntity NewCampaignTrackingListEntity();

        #endregion 
    }
}
