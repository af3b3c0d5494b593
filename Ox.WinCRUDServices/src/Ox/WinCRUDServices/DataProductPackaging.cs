/*
 * Holds one packaging option for a product price row, with its name, quantity, SKU, prices, flags
 * and owning user, mapped to "ProductPackaging" with Before-step triggers on every query kind. Two
 * named orderings are declared for the mapping. CompareHash reduces the business fields to one
 * hash string, so two records can be compared by value without comparing each field.
 */
using System;
using System.Linq;
using System.Text;
using Ox.Sys.OxSecurity;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.WinCRUDServices.Triggers;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// The first ordering sorts by ProductID, ProductPriceID, then ToDelete, descending; the second
    /// sorts by UserID, then ToDelete, ascending. Each is declared under the name given as its
    /// first argument.
    /// </summary>
    [MapInfosOR("ProductPackaging", Isolation = TransactionIsolation.ti_ReadCommitted)]
    [HandlerQueryUpdateAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdateAttribute(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [OrderByMapping("ProductID_ProductPriceID_ToDelete", Fields = "ProductID;ProductPriceID;ToDelete", OrderByType = TypeOrderBy.DESC)]
    [OrderByMapping("UserID_ToDelete", Fields = "UserID;ToDelete", OrderByType = TypeOrderBy.ASC)]
    public sealed class DataProductPackaging : BaseInfosData, IDataProductPackaging
    {
        /// <summary>
        /// ProductID is the only field in this class marked SegmentedKey.
        /// </summary>
        [FieldMappingAttribute("ProductID", SegmentedKey = true), ContratDataMemberCIL("ProductID", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public int ProductID { get; set; }

        [FieldMappingAttribute("ProductPriceID"), ContratDataMemberCIL("ProductPriceID", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public int ProductPriceID { get; set; }

        [FieldMappingAttribute("Name"), ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public string Name { get; set; }

        [FieldMappingAttribute("Quantity") , ContratDataMemberCILAttribute("Quantity", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public double Quantity { get; set; }

        [FieldMappingAttribute("ItemSKU") , ContratDataMemberCIL("ItemSKU", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase= true)]
        public string ItemSKU { get; set; }

        [FieldMappingAttribute("Price") , ContratDataMemberCILAttribute("Price", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public Nullable<double> Price { get; set; }

        /// <summary>
        /// ToDelete is nullable and appears in both orderings, but it is left out of CompareHash.
        /// </summary>
        [FieldMappingAttribute("ToDelete") , ContratDataMemberCILAttribute("ToDelete", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public Nullable<bool> ToDelete { get; set; }

        [FieldMappingAttribute("UserID") , ContratDataMemberCILAttribute("UserID", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public Nullable<int> UserID { get; set; }

        [FieldMappingAttribute("DisableDiscount") , ContratDataMemberCIL("DisableDiscount", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public Nullable<bool> DisableDiscount { get; set; }

        [FieldMappingAttribute("DefaultPackagingPrice") , ContratDataMemberCIL("DefaultPackagingPrice", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public Nullable<double> DefaultPackagingPrice { get; set; }

        [FieldMappingAttribute("DefaultPackagingName") , ContratDataMemberCIL("DefaultPackagingName", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public string DefaultPackagingName { get; set; }

        [FieldMappingAttribute("Optional") , ContratDataMemberCIL("Optional", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        public Nullable<bool> Optional { get; set; }

        /// <summary>
        /// Appends the fields in a fixed order with no separator and passes the text, with 32, to
        /// SecurityHelper.HashCode, returning its result. ToDelete and anything from BaseInfosData
        /// are left out, so records that differ only there give the same hash. Reordering the
        /// Append calls changes every hash.
        /// </summary>
        public string CompareHash()
        {
            StringBuilder sb = new StringBuilder();
            // Example: SKU "A1", Quantity 2, Name "Box", Price null, ProductPriceID 3, ProductID
            // 7, UserID null, DisableDiscount true, DefaultPackagingPrice null,
            // DefaultPackagingName null and Optional false build "A12Box37TrueFalse". A null
            // nullable appends nothing.
            sb.Append(this.ItemSKU);
            // Quantity and the nullable doubles are formatted with the thread's current culture,
            // so 2.5 becomes "2.5" or "2,5" depending on that culture.
            sb.Append(this.Quantity);
            sb.Append(this.Name);
            sb.Append(this.Price);
            sb.Append(this.ProductPriceID);
            sb.Append(this.ProductID);
            sb.Append(this.UserID);
            sb.Append(this.DisableDiscount);
            sb.Append(this.DefaultPackagingPrice);
            sb.Append(this.DefaultPackagingName);
            sb.Append(this.Optional);
            return Ox.Sys.OxServices.Security.SecurityHelper.HashCode(sb.ToString(), 32);
        }

        #region Constructors

        public DataProductPackaging(IWSIdentity identity) : base(identity) { }
        internal DataProductPackaging() { }
        #endregion
    }
}
