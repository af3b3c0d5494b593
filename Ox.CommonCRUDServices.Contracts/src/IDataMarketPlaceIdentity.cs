/*
 * Declares a marketplace record with only a name, and it does not include IInfosData.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataMarketPlaceIdentity : IValnetiaData, IData
    {
        string Name { get; set; }
    }
}
