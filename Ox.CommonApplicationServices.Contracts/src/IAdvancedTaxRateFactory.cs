/*
 * Declares a factory for new tax rate, tax rate id, tax class Ox id, tax rate Ox id, tax rule, tax
 * class and engine mode entities, along with their list entities. Unlike most factories here, it
 * does not extend IOxEntityFactory.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    public interface IAdvancedTaxRateFactory
    {
        #region Tax rate

        IAdvancedTaxRateEntity NewAdvancedTaxRateEntity();

        ITaxRateIdEntity NewTaxRateIdEntity();

        ITaxClassOxIdEntity NewTaxClassOxIdEntity();

        IAdvancedTaxRateListEntity NewAdvancedTaxRateListEntity();

        ITaxRateOxIdEntity NewTaxRateOxIdEntity();

        #region Tax rule

        ITaxRuleEntity NewTaxRuleEntity();

        ITaxRuleIdEntity NewTaxRuleIdEntity();

        ITaxRuleListEntity NewTaxRuleListEntity();
        #endregion 
        #endregion

        #region Tax class

        ITaxClassEntity NewTaxClassEntity();

        ITaxClassListEntity NewTaxClassListEntity();
        #endregion 
        #region Tax engine mode
        ITaxEngineModeEntity NewTaxEngineModeEntity();

        #endregion
    }
}
