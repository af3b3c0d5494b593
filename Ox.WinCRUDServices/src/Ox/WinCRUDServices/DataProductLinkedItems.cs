/*
 * Holds one link between a product and a linked product, with its quantity, position and boolean
 * flags, as a record whose attributed fields the data layer reads and writes. Each mapped field
 * sits behind a get/set property with no checks. CompareHash joins the descriptive values into one
 * text and hashes it, giving a string that changes when any of those values changes.
 */
namespace Ox.WinCRUDServices
{
    using Ox.CRUDServices.Contracts;
    using Ox.CRUDServices;
    using IxdeNia.Sys.ITCData.Data.CIL;
    using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
    using IxdeNia.Sys.ITCData.Data.Query.Classes;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Security;
    using System.Text;

    /// <summary>
    /// The class is mapped to ProductLinkedItems with read-uncommitted isolation. TriggerInfosData
    /// is registered before update and insert, and TriggerCheckValnetiaData before delete, insert,
    /// select and update. Results are ordered by ProductID descending.
    /// </summary>
    [MapInfosOR("ProductLinkedItems", Isolation = IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation.ti_ReadUncommitted)]
    [HandlerQueryUpdate(typeof(Triggers.TriggerInfosData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Triggers.TriggerInfosData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [OrderByMapping("ProductID", Fields = "ProductID", OrderByType = IxdeNia.Sys.ITCData.Data.ExpertSQL.TypeOrderBy.DESC)]
    public sealed class DataProductLinkedItems : BaseExternalData, IDataProductLinkedItems
    {
        /// <summary>
        /// ProductID is the only field here marked as a segmented key; LinkedProductID is mapped
        /// but carries no key flag.
        /// </summary>
        [FieldMapping("ProductID", SegmentedKey = true)]
        [ContratDataMemberCIL("ProductID", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        private int productID;

        [FieldMapping("LinkedProductID")]
        [ContratDataMemberCIL("LinkedProductID", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        private int linkedProductID;

        [FieldMapping("Compulsory")]
        [ContratDataMemberCIL("Compulsory", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool compulsory;

        [FieldMapping("Deletable")]
        [ContratDataMemberCIL("Deletable", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool deletable;

        /// <summary>
        /// The field is named fixe but maps to the Fixed column and backs the Fixed property.
        /// </summary>
        [FieldMapping("Fixed")]
        [ContratDataMemberCIL("Fixed", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool fixe;

        [FieldMapping("Offered")]
        [ContratDataMemberCIL("Offered", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool offered;

        /// <summary>
        /// Quantity is a double, so it enters CompareHash as text formatted under the current
        /// culture, such as 2.5 or 2,5.
        /// </summary>
        [FieldMapping("Quantity")]
        [ContratDataMemberCIL("Quantity", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        private double quantity;

        [FieldMapping("Position")]
        [ContratDataMemberCIL("Position", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int position;

        [FieldMapping("ToDelete")]
        [ContratDataMemberCIL("ToDelete", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool toDelete;

        public int ProductID
        {
            get { return productID; }
            set { productID = value; }
        }

        public bool Compulsory
        {
            get { return compulsory; }
            set { compulsory = value; }
        }

        public bool Deletable
        {
            get { return deletable; }
            set { deletable = value; }
        }

        public bool Fixed
        {
            get { return fixe; }
            set { fixe = value; }
        }

        public bool Offered
        {
            get { return offered; }
            set { offered = value; }
        }

        public double Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public int Position
        {
            get { return position; }
            set { position = value; }
        }

        public bool ToDelete
        {
            get { return toDelete; }
            set { toDelete = value; }
        }

        public int LinkedProductID
        {
            get { return linkedProductID; }
            set { linkedProductID = value; }
        }

        /// <summary>
        /// Calculate a hash for the product linked item
        /// </summary>
        /// <returns></returns>
        public string CompareHash()
        {
            // Only the six descriptive values go in; ProductID, LinkedProductID and ToDelete are
            // left out, so records that differ only in those give the same hash.
            StringBuilder toBeHashed = new StringBuilder();
            // Values are appended in a fixed order with no separator. Under a culture with a dot
            // decimal, Quantity 2.5, Offered true, Fixed false, Position 3, Compulsory false and
            // Deletable true give the text 2.5TrueFalse3FalseTrue.
            toBeHashed.Append(Quantity);
            toBeHashed.Append(Offered);
            toBeHashed.Append(Fixed);
            toBeHashed.Append(Position);
            toBeHashed.Append(Compulsory);
            toBeHashed.Append(Deletable);

            // The joined text and the value 32 are passed to SecurityHelper.HashCode, and its
            // result is returned as is; reordering the appends above changes every hash.
            return SecurityHelper.HashCode(toBeHashed.ToString(), 32);
        }

        /// <summary>
        /// The identity is handed to the base class; the internal parameterless constructor below
        /// passes none.
        /// </summary>
        public DataProductLinkedItems(IWSIdentity identity) : base(identity) { }
        internal DataProductLinkedItems() { }
    }
}
