/*
 * Defines a list entity that exposes tax rates as an array with only a getter.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IAdvancedTaxRateListEntity : IEntity
    {
        #region Properties

        IAdvancedTaxRateEntity[] TaxRateList { get; }

        #endregion 
    }
}
