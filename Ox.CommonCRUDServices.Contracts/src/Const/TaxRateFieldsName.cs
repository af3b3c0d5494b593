/*
 * String constants for the fields of a single tax rate record, kept apart from the plural
 * TaxRatesFieldsName set although both share Name and CountryID.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class TaxRateFieldsName
    {
        public const string Code = "Code";

        public const string Name = "Name";

        public const string Value = "Value";

        public const string LangID = "LangID";

        public const string CountryID = "CountryID";

        public const string SetValueData = "SetValueData";
    }
}
