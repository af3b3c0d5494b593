/*
 * Links a product to one bundled product with a required quantity. Each record holds a single
 * pair, so a bundle of several products takes several records.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataProductBundles : IValnetiaData, IData
    {
        int BundledProductID { get; set; }
        double BundledQuantity { get; set; }
        int ProductID { get; set; }
    }
}
