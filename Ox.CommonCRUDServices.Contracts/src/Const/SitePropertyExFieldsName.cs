/*
 * Four string constants equal to their identifiers, covering construction mode, an alternate
 * e-mail, decimal quantities and the tax engine.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SitePropertyExFieldsName
    {
        // Fields   
        public const string UnderConstruction = "UnderConstruction";
        public const string AlternateEMail = "AlternateEMail";
        public const string EnableDecimalQty = "EnableDecimalQty";
        public const string TaxEngine = "TaxEngine";
    }
}
