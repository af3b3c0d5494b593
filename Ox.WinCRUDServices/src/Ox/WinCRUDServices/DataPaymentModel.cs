/*
 * Maps a payment model row to the PaymentModel table with a name, an external ID and a default
 * flag, and runs its queries at read-uncommitted isolation. The mapping attributes sit on fields
 * behind plain get/set properties. The class also implements IAgregatIdentity, which adds no
 * members here.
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
    /// <summary>
    /// Uses the same Before-step trigger set as the other entities in this namespace:
    /// TriggerInfosData on update and insert, and TriggerCheckValnetiaData on all four query kinds.
    /// The isolation level is what differs from the serializable entities.
    /// </summary>
    [MapInfosOR("PaymentModel", Isolation = TransactionIsolation.ti_ReadUncommitted)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class DataPaymentModel : BaseInfosData, IDataPaymentModel, IAgregatIdentity
    {
        #region Private

        [FieldMapping("Name")]
        [ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string name;

        [FieldMapping("ExternalID")]
        [ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string externalID;

        /// <summary>
        /// isDefault is public, so callers can set the mapped value through this field or through
        /// IsDefault. Both write the same storage.
        /// </summary>
        [FieldMapping("IsDefault")]
        [ContratDataMemberCIL("IsDefault", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        public bool isDefault;

        #endregion

        #region Properties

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
        /// Passes the identity to BaseInfosData. The internal constructor below creates an instance
        /// without an identity and can only be called from this assembly.
        /// </summary>
        public DataPaymentModel(IWSIdentity identity)
            : base(identity)
        {
        }

        internal DataPaymentModel()
        {
        }
        #endregion
    }
}
