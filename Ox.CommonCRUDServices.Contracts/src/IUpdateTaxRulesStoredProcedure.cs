/*
 * Declares the settable inputs of a tax-rule update. The product tax classes, tax rates and user
 * tax classes are each carried as a single string, and NPriority and NTaxRuleID are nullable.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public interface IUpdateTaxRulesStoredProcedure
    {
        int NAccountsID { get; set; }

        int? NPriority { get; set; }

        int? NTaxRuleID { get; set; }

        int ReturnValue { get; set; }

        string StrName { get; set; }

        string StrProductTaxClasses { get; set; }

        string StrTaxRates { get; set; }

        string StrUserTaxClasses { get; set; }

        bool BCheckParams { get; set; }
    }
}
