/*
 * Declares the factory for bundles and bundled items in two versions: the first carries int
 * quantities and the V2 types carry double quantities. Each version also has a call that takes a
 * string plus assignment, item and option separators and returns an item array in an IDataResult.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
namespace Ox.CommonApplicationServices.Contracts
{
    public interface IBundleItemsFactory : IOxEntityFactory
    {
        #region Methods
        IBundleEntity NewBundleEntity();

        IBundleV2Entity NewBundleV2Entity();

        IBundledItemEntity NewBundledItemEntity(IProductIdEntity productId, int quantity);

        IBundledItemV2Entity NewBundledItemV2Entity(IProductIdEntity productId, double quantity);

        IDataResult<IBundledItemEntity[]> BundledItemEntityFormat(string strBundledItemEntity, string assignementSeparator, string itemSeparator, string optionSeparator);

        IDataResult<IBundledItemV2Entity[]> BundledItemV2EntityFormat(string strBundledItemEntity, string assignementSeparator, string itemSeparator, string optionSeparator);

        #endregion
    }

}
