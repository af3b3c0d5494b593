/*
 * Declares an entity factory that creates single catalog access type entities and the list entity
 * that holds them.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface ICatalogAccessTypeFactory : IOxEntityFactory 
    {
        #region Methods

        ICatalogAccessTypeEntity NewCatalogAccessTypeEntity();
        ICatalogAccessTypeListEntity NewCatalogAccessTypeListEntity();
        #endregion 
    }
    
}
