/*
 * Defines a catalog access type with a system name, a display name and a get-only array of its
 * access values.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface ICatalogAccessTypeEntity : IValnetiaEntity
    {
        #region Properties

        string SystemName { get; set; }
        string Name { get; set; }

        ICatalogAccessValueEntity[] CatalogAccessValues { get; }

        #endregion 
    }
}
