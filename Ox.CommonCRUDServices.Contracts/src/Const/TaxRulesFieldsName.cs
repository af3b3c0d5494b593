/*
 * String constants naming tax rule fields. User tax classes, product tax classes and tax rates
 * each have a paired ToExclude key, alongside a name, a priority and an external identifier.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class TaxRulesFieldsName
    { 
        public const string Name = "Name";

        public const string UserTaxClasses = "UserTaxClasses";

        public const string UserTaxClassesToExclude = "UserTaxClassesToExclude";

        public const string ProductTaxClasses = "ProductTaxClasses";

        public const string ProductTaxClassesToExclude = "ProductTaxClassesToExclude";

        public const string TaxRates = "TaxRates";

        public const string TaxRatesToExclude = "TaxRatesToExclude";

        public const string Priority = "Priority";

        public const string ExternalID = "ExternalID";
    }
}
