/*
 * String constants, each equal to its identifier, for one accounting link's settings: data
 * location and login, account references, six payment mappings, creation and update switches, and
 * the scheduler switch. ActiveScheduler holds the same string as the constant of that name in the
 * FR settings class.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SageUKSettingsFieldsName
    {
        // Fields
        public const string DataFolder = "DataFolder";
        public const string UserName = "UserName";
        public const string UserPassword = "UserPassword";
        public const string Company = "Company";
        public const string AccountRefPrefix = "AccountRefPrefix";
        public const string NominalCodeCarriage = "NominalCodeCarriage";
        public const string AutoAllocateStock = "AutoAllocateStock";
        public const string LocalBankAccountRef = "LocalBankAccountRef";
        public const string ForeignBankAccountRef = "ForeignBankAccountRef";
        public const string SageVersion = "SageVersion";

        /// <summary>
        /// Six payment mapping keys, one per payment kind. MapPaymentCC and MapPaymentCC3x are
        /// distinct strings, so each is mapped on its own.
        /// </summary>
        public const string MapPaymentCC = "MapPaymentCC";
        public const string MapPaymentCheck = "MapPaymentCheck";
        public const string MapPaymentMisc = "MapPaymentMisc";
        public const string MapPaymentWireTransfer = "MapPaymentWireTransfer";
        public const string MapPaymentPayPal = "MapPaymentPayPal";
        public const string MapPaymentCC3x = "MapPaymentCC3x";

        public const string NewProduct = "NewProduct";
        public const string NewCustomer = "NewCustomer";
        /// <summary>
        /// DefaultAccountRef, LastAccountRef and AccountRefPrefix near the top are three separate
        /// account-reference keys.
        /// </summary>
        public const string DefaultAccountRef = "DefaultAccountRef";
        public const string UpdateCustomerInfos = "UpdateCustomerInfos";
        public const string OverwriteCustomerInfos = "OverwriteCustomerInfos";
        public const string LastAccountRef = "LastAccountRef";
        /// <summary>
        /// actif ou inactif les taches planifiées du module facturation
        /// </summary>
        public const string ActiveScheduler = "ActiveScheduler";

    }
}
