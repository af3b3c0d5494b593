/*
 * Maps one tax line of an order to the OrdersTaxDetail table and exposes it through
 * IDataOrderTaxDetail. Each stored value is a column-mapped property that is also a contract
 * member. Trigger handlers run before insert, update, delete and select, and the constructor
 * taking a DocType records which document kind the row belongs to.
 */
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.InternalConstants.Enum;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.CRUDServices;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.CommonCRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Triggers;
using System.Xml.Serialization;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Reads use read-uncommitted isolation, so they can see rows other transactions have not
    /// committed. Insert and update run both TriggerInfosData and TriggerCheckValnetiaData before
    /// the query, while delete and select run only TriggerCheckValnetiaData.
    /// </summary>
    [MapInfosOR("OrdersTaxDetail", Isolation = TransactionIsolation.ti_ReadUncommitted)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class DataOrderTaxDetail : BaseInfosData, IDataOrderTaxDetail
    {
        #region Contract members without a column
        // Not mapped: the table has no column for these.
        public int? OrdersID { get; set; }
        #endregion


        /// <summary>
        /// Each mapped property pairs a column of the same name with a contract member matched
        /// ignoring case, using the Drop filter.
        /// </summary>
        [FieldMapping("TotalNetVATExcl")]
        [ContratDataMemberCIL("TotalNetVATExcl", Filter = FiltreContratDataMemberType.Drop, IgnoreCase = true)]
        public double TotalNetVATExcl { get; set; }

        [FieldMapping("TaxRate")]
        [ContratDataMemberCIL("TaxRate", Filter = FiltreContratDataMemberType.Drop, IgnoreCase = true)]
        public double TaxRate { get; set; }

        [FieldMapping("VATAmount")]
        [ContratDataMemberCIL("VATAmount", Filter = FiltreContratDataMemberType.Drop, IgnoreCase = true)]
        public double VATAmount { get; set; }

        /// <summary>
        /// Holds the DocType enum value as a byte, set by the identity constructor.
        /// </summary>
        [FieldMapping("DocType")]
        [ContratDataMemberCIL("DocType", Filter = FiltreContratDataMemberType.Drop, IgnoreCase = true)]
        public byte DocType { get; set; }

        /// <summary>
        /// TaxRateID and TaxType are nullable, so the row can be stored without them.
        /// </summary>
        [FieldMapping("TaxRateID")]
        [ContratDataMemberCIL("TaxRateID", Filter = FiltreContratDataMemberType.Drop, IgnoreCase = true)]
        public int? TaxRateID { get; set; }

        [FieldMapping("TaxRateName")]
        [ContratDataMemberCIL("TaxRateName", Filter = FiltreContratDataMemberType.Drop, IgnoreCase = true)]
        public string TaxRateName { get; set; }

        [FieldMapping("TaxType")]
        [ContratDataMemberCIL("TaxType", Filter = FiltreContratDataMemberType.Drop, IgnoreCase = true)]
        public byte? TaxType { get; set; }

        /// <summary>
        /// Passes no identity to the base and leaves DocType at 0.
        /// </summary>
        internal DataOrderTaxDetail()
        {

        }

        /// <summary>
        /// Hands the identity to BaseInfosData, then stores the document type as its byte value.
        /// </summary>
        internal DataOrderTaxDetail(IWSIdentity identity, DocType docType) : base(identity)
        {
            this.DocType = (byte)docType;
        }
    }
}
