/*
 * Describes a payment-method mapping record with a name and an external identifier, exposed
 * through IDataMappingPaymentMethod. The attributes bind it to the "MappingPaymentMethod" mapping
 * and attach trigger types, in Before step mode, to its insert, update, delete and select queries.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.WinCRUDServices.Triggers;
using IxdeNia.Sys.ITCData.Data.Query.Classes;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Isolation is the enum's zero value via default(TransactionIsolation), not the
    /// ti_ReadCommitted named on the other entities in this namespace.
    /// </summary>
    [MapInfosOR("MappingPaymentMethod", Isolation = default(TransactionIsolation))]
    [HandlerQueryUpdateAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdateAttribute(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class DataMappingPaymentMethod : BaseInfosData, IDataMappingPaymentMethod
    {
        #region Variable

        [FieldMappingAttribute("Name"), ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string name;

        /// <summary>
        /// ExternalID is held as a string and stored as given; this class applies no parsing,
        /// format or range rule to it.
        /// </summary>
        [FieldMappingAttribute("ExternalID"), ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string externalID;
        #endregion

        #region Properties

        public string ExternalID
        {
            get { return externalID; }
            set { externalID = value; }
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

        #region Constructors
        /// <summary>
        /// The identity constructor hands the caller's identity to BaseInfosData, while the
        /// parameterless one relies on the base class's own parameterless constructor; both are
        /// internal, so only this assembly can create instances.
        /// </summary>
        internal DataMappingPaymentMethod(IWSIdentity identity) : base(identity) { }
        internal DataMappingPaymentMethod() { }
        #endregion

    }
}
