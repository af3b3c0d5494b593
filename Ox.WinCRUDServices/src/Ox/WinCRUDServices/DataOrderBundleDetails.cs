/*
 * Holds one bundle component row of an order detail for the OrdersBundleDetails table. It carries
 * the parent order detail ID, the bundle and bundled item IDs and SKUs, the bundled item's name,
 * up to three option name/value pairs, quantity, gross price and a document type. Column mapping
 * is declared on private fields, and each public property only gets or sets its field, so values
 * pass through unchanged either way. DocType is the one mapped auto-property, and the identity
 * constructor sets it from an enum. OrdersID is never stored.
 */
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.InternalConstants;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Triggers;
using Ox.CRUDServices;
using System;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Maps to the OrdersBundleDetails table and runs its queries under serializable isolation.
    /// TriggerInfosData is attached to insert and update only. TriggerCheckValnetiaData is attached
    /// to all four query kinds.
    /// </summary>
    [MapInfosOR("OrdersBundleDetails", Isolation = TransactionIsolation.ti_Serializable)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class DataOrderBundleDetails : BaseInfosData, IDataOrderBundleDetails
    {
        #region Contract members without a column
        // Not mapped: the table has no column for these.
        public int? OrdersID { get; set; }
        #endregion

        #region Private
        /// <summary>
        /// Nullable types let a column with no value come back as null rather than 0. Keep each
        /// field's type the same as its property's type, since the property returns the field as it
        /// is.
        /// </summary>
        [FieldMapping("OrderDetailID")]
        [ContratDataMemberCIL("OrderDetailID", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private int? orderDetailID;
        [FieldMapping("BundleItemOxID")]
        [ContratDataMemberCIL("BundleItemOxID", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private int? bundleItemOxID;
        [FieldMapping("BundleItemSKU")]
        [ContratDataMemberCIL("BundleItemSKU", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string bundleItemSKU;
        [FieldMapping("BundledItemOxID")]
        [ContratDataMemberCIL("BundledItemOxID", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private int? bundledItemOxID;
        [FieldMapping("BundledItemSKU")]
        [ContratDataMemberCIL("BundledItemSKU", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string bundledItemSKU;
        [FieldMapping("BundledItemName")]
        [ContratDataMemberCIL("BundledItemName", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string bundledItemName;
        [FieldMapping("BundledItemOptionName1")]
        [ContratDataMemberCIL("BundledItemOptionName1", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string bundledItemOptionName1;
        [FieldMapping("BundledItemOptionValue1")]
        [ContratDataMemberCIL("BundledItemOptionValue1", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string bundledItemOptionValue1;
        [FieldMapping("BundledItemOptionName2")]
        [ContratDataMemberCIL("BundledItemOptionName2", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string bundledItemOptionName2;
        [FieldMapping("BundledItemOptionValue2")]
        [ContratDataMemberCIL("BundledItemOptionValue2", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string bundledItemOptionValue2;
        [FieldMapping("BundledItemOptionName3")]
        [ContratDataMemberCIL("BundledItemOptionName3", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string bundledItemOptionName3;
        [FieldMapping("BundledItemOptionValue3")]
        [ContratDataMemberCIL("BundledItemOptionValue3", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string bundledItemOptionValue3;
        /// <summary>
        /// Quantity and gross price are double?, so null (no value) stays distinct from 0.
        /// </summary>
        [FieldMapping("Quantity")]
        [ContratDataMemberCIL("Quantity", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private double? quantity;
        [FieldMapping("GrossPrice")]
        [ContratDataMemberCIL("GrossPrice", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private double? grossPrice;
        /// <summary>
        /// Unlike its neighbours, this is an auto-property that carries the attributes on itself
        /// and stores the value as a byte. The parameterless constructor leaves it at 0, and the
        /// identity constructor sets it from the enum.
        /// </summary>
        [FieldMapping("DocType")]
        [ContratDataMemberCIL("DocType", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        public byte DocType { get; set; }
        #endregion
        #region Properties

        /// <summary>
        /// Each property in this region only reads or writes its backing field. There is no
        /// validation, so any value, including null, goes straight to the mapped field.
        /// </summary>
        public double? GrossPrice
        {
            get
            {
                return grossPrice;
            }
            set
            {
                grossPrice = value;
            }
        }

        public int? OrderDetailID
        {
            get
            {
                return orderDetailID;
            }
            set
            {
                orderDetailID = value;
            }
        }

        /// <summary>
        /// The three option slots are independent: nothing requires a name when a value is set, or
        /// slot 1 to be filled before slot 2 or 3.
        /// </summary>
        public string BundledItemOptionName2
        {
            get
            {
                return bundledItemOptionName2;
            }
            set
            {
                bundledItemOptionName2 = value;
            }
        }

        public string BundledItemOptionValue2
        {
            get
            {
                return bundledItemOptionValue2;
            }
            set
            {
                bundledItemOptionValue2 = value;
            }
        }

        public string BundledItemOptionName3
        {
            get
            {
                return bundledItemOptionName3;
            }
            set
            {
                bundledItemOptionName3 = value;
            }
        }

        public string BundledItemOptionValue3
        {
            get
            {
                return bundledItemOptionValue3;
            }
            set
            {
                bundledItemOptionValue3 = value;
            }
        }

        public string BundledItemOptionName1
        {
            get
            {
                return bundledItemOptionName1;
            }
            set
            {
                bundledItemOptionName1 = value;
            }
        }

        public string BundledItemOptionValue1
        {
            get
            {
                return bundledItemOptionValue1;
            }
            set
            {
                bundledItemOptionValue1 = value;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Leaves the identity unset and DocType at 0. It is internal, so only this assembly can
        /// call it.
        /// </summary>
        internal DataOrderBundleDetails()
        {
        }

        /// <summary>
        /// Passes the identity to the base class, then stores the enum's numeric value as a byte.
        /// That number is what goes into the DocType column.
        /// </summary>
        internal DataOrderBundleDetails(IWSIdentity identity, Ox.InternalConstants.Enum.DocType docType)
            : base(identity)
        {
            DocType = (byte)docType;
        }

        #endregion

        /// <summary>
        /// Differs from BundleItemOxID, declared last, by a single letter, and the two map to
        /// separate columns. BundleItemSKU and BundledItemSKU differ the same way.
        /// </summary>
        public int? BundledItemOxID
        {
            get
            {
                return bundledItemOxID;
            }

            set
            {
                bundledItemOxID = value;
            }
        }

        public string BundleItemSKU
        {
            get
            {
                return bundleItemSKU;
            }

            set
            {
                bundleItemSKU = value;
            }
        }

        public string BundledItemSKU
        {
            get
            {
                return bundledItemSKU;
            }

            set
            {
                bundledItemSKU = value;
            }
        }

        public string BundledItemName
        {
            get
            {
                return bundledItemName;
            }

            set
            {
                bundledItemName = value;
            }
        }

        public double? Quantity
        {
            get
            {
                return quantity;
            }

            set
            {
                quantity = value;
            }
        }

        /// <summary>
        /// Mapped to the BundleItemOxID column, not to BundledItemOxID above.
        /// </summary>
        public int? BundleItemOxID
        {
            get
            {
                return bundleItemOxID;
            }

            set
            {
                bundleItemOxID = value;
            }
        }
    }
}
