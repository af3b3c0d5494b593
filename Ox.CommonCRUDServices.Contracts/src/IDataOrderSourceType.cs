/*
 * Names an order source and maps it to an external id and an external name.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderSourceType : IInfosData, IValnetiaData, IData, IAgregatIdentity
    {
        string ExternalID { get; set; }
        string ExternalName { get; set; }
        string Name { get; set; }
    }

}
