/*
 * Declares an entity factory whose single method creates a new IBrandEntity.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IBrandFactory : IOxEntityFactory
    {
        #region Methods

        IBrandEntity NewBrandEntity();
        
        #endregion 
    }
}
