/*
 * Lists the payment type field names as string constants equal to their identifiers. The class
 * contains both localized name keys and account and external reference keys.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class PaymentTypeFieldsName
    {
        /// <summary>
        /// Localized names use two schemes: eight numbered keys, NameL0 to NameL7, and eight keys
        /// with language suffixes, Name_FR to Name_PT. The two schemes produce distinct strings.
        /// </summary>
        public const string NameL0 = "NameL0";
        public const string NameL1 = "NameL1";
        public const string NameL2 = "NameL2";
        public const string NameL3 = "NameL3";
        public const string NameL4 = "NameL4";
        public const string NameL5 = "NameL5";
        public const string NameL6 = "NameL6";
        public const string NameL7 = "NameL7";
        public const string Name_FR = "Name_FR";
        public const string Name_EN = "Name_EN";
        public const string Name_ES = "Name_ES";
        public const string Name_DE = "Name_DE";
        public const string Name_IT = "Name_IT";
        public const string Name_NL = "Name_NL";
        public const string Name_CA = "Name_CA";
        public const string Name_PT = "Name_PT";
        public const string Name = "Name";
        /// <summary>
        /// IsDefault, ExternalID and AccountNumber hold the same strings as the members of the same
        /// name in PaymentModelFieldsName.
        /// </summary>
        public const string IsDefault = "IsDefault";
        public const string DoNotGenerateDownPayment = "DoNotGenerateDownPayment";
        public const string ExternalID = "ExternalID";
        /// <summary>
        /// ExternalPaymentTypeID and ExternalPaymentTypeName are keys separate from the plain
        /// ExternalID above.
        /// </summary>
        public const string ExternalPaymentTypeID = "ExternalPaymentTypeID";
        public const string ExternalPaymentTypeName = "ExternalPaymentTypeName";
        public const string AccountNumber = "AccountNumber";
    }
}
