/*
 * Declares an entity factory whose single method creates a new IAddressBO instance.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IAddressBOFactory : IOxEntityFactory
    {
        #region Methods

        IAddressBO NewAdressBO();
        
        #endregion 
    }
}
