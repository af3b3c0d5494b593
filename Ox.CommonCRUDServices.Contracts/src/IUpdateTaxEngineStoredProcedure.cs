/*
 * Declares the settable inputs of a tax-engine update. The country, state and three tax-class IDs
 * are nullable, NTaxEngine is a byte, and ReturnValue is a settable int.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public interface IUpdateTaxEngineStoredProcedure
    {
        int NAccountsID { get; set; }

        int? NCountryID { get; set; }

        int? NStateID { get; set; }

        byte NTaxEngine { get; set; }

        int ReturnValue { get; set; }

        string StrZipCode { get; set; }

        int? nTaxVATCountryID { get; set; }

        int? nTaxClassIDVATUser { get; set; }

        int? nDefaultUserTaxClassID { get; set; }
    }
}
