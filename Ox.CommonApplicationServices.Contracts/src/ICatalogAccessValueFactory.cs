/*
 * Declares an entity factory whose single method creates a new ICatalogAccessValueEntity.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface ICatalogAccessValueFactory : IOxEntityFactory 
    {
        #region Methods

        ICatalogAccessValueEntity NewCatalogAccessValueEntity();

        #endregion 
    }
    
}
