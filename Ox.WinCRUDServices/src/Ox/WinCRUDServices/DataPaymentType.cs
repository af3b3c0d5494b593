/*
 * Maps a payment type row to the PaymentType table at read-uncommitted isolation. It holds a name,
 * an external ID, an external payment type ID and name, a default flag and a flag for not
 * generating a down payment. Most mapping attributes sit on fields behind plain get/set
 * properties; DoNotGenerateDownPayment carries its attributes on an auto-property. The eight
 * per-language name properties get no mapping, so they stay null unless code sets them.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Triggers;
using Ox.CRUDServices;

namespace Ox.WinCRUDServices
{
    [MapInfosOR("PaymentType", Isolation = TransactionIsolation.ti_ReadUncommitted)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class DataPaymentType : BaseInfosData, IDataPaymentType, IAgregatIdentity
    {
        #region Contract members without a column
        // Not mapped: the table has no column for these.
        public string Name_CA { get; set; }
        public string Name_DE { get; set; }
        public string Name_EN { get; set; }
        public string Name_ES { get; set; }
        public string Name_FR { get; set; }
        public string Name_IT { get; set; }
        public string Name_NL { get; set; }
        public string Name_PT { get; set; }
        #endregion

        #region Private

        [FieldMapping("Name")]
        [ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string name;

        [FieldMapping("ExternalID")]
        [ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string externalID;

        /// <summary>
        /// int?, so a missing external payment type ID reads as null and stays distinct from 0.
        /// </summary>
        [FieldMapping("ExternalPaymentTypeID")]
        [ContratDataMemberCIL("ExternalPaymentTypeID", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private int? externalPaymentTypeID;

        [FieldMapping("ExternalPaymentTypeName")]
        [ContratDataMemberCIL("ExternalPaymentTypeName", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string externalPaymentTypeName;

        /// <summary>
        /// A public field, as in DataPaymentModel: setting it or IsDefault writes the same value.
        /// </summary>
        [FieldMapping("IsDefault")]
        [ContratDataMemberCIL("IsDefault", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        public bool isDefault;

        /// <summary>
        /// Mapped directly on an auto-property. A new instance starts with false until a value is
        /// read from a row or set in code.
        /// </summary>
        [FieldMapping("DoNotGenerateDownPayment")]
        [ContratDataMemberCIL("DoNotGenerateDownPayment", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        public bool DoNotGenerateDownPayment { get; set; }
        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes the public isDefault field above; there is no separate storage.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return isDefault;
            }
            set
            {
                isDefault = value;
            }
        }

        public string ExternalPaymentTypeName
        {
            get
            {
                return externalPaymentTypeName;
            }
            set
            {
                externalPaymentTypeName = value;
            }
        }

        public int? ExternalPaymentTypeID
        {
            get
            {
                return externalPaymentTypeID;
            }
            set
            {
                externalPaymentTypeID = value;
            }
        }

        public string ExternalID
        {
            get
            {
                return externalID;
            }
            set
            {
                externalID = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Passes the identity to BaseInfosData. The constructor below is internal and leaves the
        /// identity unset.
        /// </summary>
        public DataPaymentType(IWSIdentity identity)
            : base(identity)
        {
        }

        internal DataPaymentType()
        {
        }
        #endregion

    }
}
