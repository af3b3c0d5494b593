/*
 * Declares the settable inputs of a tax-class update; only NTaxClassID is nullable, and
 * ReturnValue is settable like the others.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public interface IUpdateTaxClassesStoredProcedure
    {
        int NAccountsId { get; set; }

        byte NClassType { get; set; }

        int? NTaxClassID { get; set; }

        int ReturnValue { get; set; }

        string StrClassName { get; set; }
    }
}
