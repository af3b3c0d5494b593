/*
 * Holds one row of the ProductsExt table as an object: a product's name and description texts,
 * meta texts, surcharges, prices and shipping days, a main image set, ten numbered extra image
 * slots and three numbered option slots. Each stored value lives in a private field whose two
 * attributes give the same column text, and a public property reads or writes that field with no
 * conversion or check. The class attributes register trigger handlers to run before and after
 * select, insert, update and delete on the table. Both constructors set SyncData to true.
 * TaskState, TaxRate, syncData and xmlProductEntity carry no column mapping and live only on the
 * instance.
 */
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.Sys.OxSecurity;
using Ox.CRUDServices;
using Ox.CommonCRUDServices.Contracts;
using Ox.WinCRUDServices.Triggers;

namespace Ox.WinCRUDServices
{
    #region Trigger

    // Maps this class to the ProductsExt table. The handlers below run in the order they are
    // listed; the In handlers run before the query and the Out handlers after it. On update and
    // insert, TriggerInfosData runs first and TriggerCheckValnetiaData second, so reordering these
    // attributes changes which of them sees the row first.
    [MapInfosOR("ProductsExt", Isolation = TransactionIsolation.ti_None)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerProductExtSyncTables), StepMode = StepExecuteMode.After)]
    [HandlerQueryInsert(typeof(TriggerProductExtSyncTables), StepMode = StepExecuteMode.After)]
    [HandlerQueryDelete(typeof(TriggerDeleteProductExtSyncTables), StepMode = StepExecuteMode.After)]
    #endregion
    public class DataProductExt : BaseInfosData, IDataProductExt
    {
        #region Contract members without a column
        // Not mapped: the table has no column for these.
        public int? TaskState { get; set; }
        /// <summary>
        /// No code in this class assigns TaxRate, so it stays null until a caller sets it. It has
        /// no mapping attribute, so whatever it holds is not loaded with the row and not saved with
        /// it.
        /// </summary>
        public IDataTaxRate TaxRate { get; set; }
        #endregion

        #region Fields
        /// <summary>
        /// The field name and the contract member name in each attribute pair must match the column
        /// name exactly. Otherwise the field will not be read, written or filtered on.
        /// </summary>
        [FieldMapping("Language")]
        [ContratDataMemberCIL("Language", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string language;
        /// <summary>
        /// This is nullable so that a new or partly filled instance can exist before the product is
        /// known. Any code that needs the product must check HasValue first.
        /// </summary>
        [FieldMapping("ProductID")]
        [ContratDataMemberCIL("ProductID", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private int? productID;
        /// <summary>
        /// Both attribute strings read "Name", the field name with a capital first letter. Every
        /// mapped field here follows that pattern, so a rename has to change the field and both
        /// strings together to keep them in step.
        /// </summary>
        [FieldMapping("Name")]
        [ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string name;
        /// <summary>
        /// This is the plain description. Its web block form is a separate column,
        /// DescriptionWebBlock, and this class never derives one value from the other.
        /// </summary>
        [FieldMapping("Description")]
        [ContratDataMemberCIL("Description", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string description;
        /// <summary>
        /// LongDescription is paired with LongDescriptionWebBlock in the same way. The two are set
        /// and stored separately, so updating one leaves the other as it was.
        /// </summary>
        [FieldMapping("LongDescription")]
        [ContratDataMemberCIL("LongDescription", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string longDescription;
        /// <summary>
        /// Money and tax amounts are stored as nullable double. Null means no value was given,
        /// which is different from zero.
        /// </summary>
        [FieldMapping("HandlingSurcharge1ST")]
        [ContratDataMemberCIL("HandlingSurcharge1ST", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private double? handlingSurcharge1ST;
        /// <summary>
        /// This is kept as its own nullable column next to HandlingSurcharge1ST. The class never
        /// combines the two, so a caller that wants a total has to work it out.
        /// </summary>
        [FieldMapping("HandlingSurchargeOthers")]
        [ContratDataMemberCIL("HandlingSurchargeOthers", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private double? handlingSurchargeOthers;
        /// <summary>
        /// This holds a file name string only. Nothing here builds a path or checks that the file
        /// exists. The small, big and zoom names of the main image are three separate columns,
        /// apart from the numbered slots.
        /// </summary>
        [FieldMapping("SmallImgFileName")]
        [ContratDataMemberCIL("SmallImgFileName", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string smallImgFileName;
        /// <summary>
        /// The big image name is independent of the small one. Setting one does not fill in or
        /// clear the other.
        /// </summary>
        [FieldMapping("BigImgFileName")]
        [ContratDataMemberCIL("BigImgFileName", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string bigImgFileName;
        /// <summary>
        /// Null means no value was set for DaysToShip. Zero is a real value that can be stored.
        /// </summary>
        [FieldMapping("DaysToShip")]
        [ContratDataMemberCIL("DaysToShip", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private int? daysToShip;
        /// <summary>
        /// The meta text fields are passed through unchanged. Each stays null until it is read from
        /// the row or set by a caller.
        /// </summary>
        [FieldMapping("MetaKeywords")]
        [ContratDataMemberCIL("MetaKeywords", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string metaKeywords;
        /// <summary>
        /// Like the other meta fields, this has no length or content check in this class.
        /// </summary>
        [FieldMapping("MetaTitle")]
        [ContratDataMemberCIL("MetaTitle", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string metaTitle;
        /// <summary>
        /// This has no link to Description. A caller that wants one to default to the other must
        /// copy the value itself.
        /// </summary>
        [FieldMapping("MetaDescription")]
        [ContratDataMemberCIL("MetaDescription", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string metaDescription;
        /// <summary>
        /// Like the other amounts, this is a double, so decimal values such as 0.1 are held as
        /// binary approximations. Rounding for display or for sums is left to the caller.
        /// </summary>
        [FieldMapping("EcoTaxTI")]
        [ContratDataMemberCIL("EcoTaxTI", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private double? ecoTaxTI;
        /// <summary>
        /// No code here relates ShipPrice to DaysToShip or to the handling surcharges. Each is read
        /// and written on its own.
        /// </summary>
        [FieldMapping("ShipPrice")]
        [ContratDataMemberCIL("ShipPrice", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private double? shipPrice;
        /// <summary>
        /// The field sits among the others, but its property is declared in the last region of the
        /// class, apart from the other accessors.
        /// </summary>
        [FieldMapping("DiscountGridCode")]
        [ContratDataMemberCIL("DiscountGridCode", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string discountGridCode;
        #region
        /// <summary>
        /// The additional images come in ten numbered slots, 1 to 10. Each slot has a thumbnail, a
        /// normal and a zoom file name. A slot number above 10 needs a new column and a new field
        /// here, because nothing is indexed.
        /// </summary>
        [FieldMapping("AdditionalImageThumbnailImgFileName1")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName1", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName1;
        /// <summary>
        /// This is slot 1's normal image, declared between its thumbnail and zoom fields. The three
        /// names of a slot are independent strings, so a slot can hold a thumbnail with no normal
        /// or zoom file.
        /// </summary>
        [FieldMapping("AdditionalImageImgFileName1")]
        [ContratDataMemberCIL("AdditionalImageImgFileName1", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName1;
        [FieldMapping("AdditionalImageZoomImgFileName1")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName1", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName1;
        /// <summary>
        /// Slot 2 starts here. Each further slot repeats the same three columns, with the next
        /// number as suffix.
        /// </summary>
        [FieldMapping("AdditionalImageThumbnailImgFileName2")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName2", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName2;
        [FieldMapping("AdditionalImageImgFileName2")]
        [ContratDataMemberCIL("AdditionalImageImgFileName2", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName2;
        [FieldMapping("AdditionalImageZoomImgFileName2")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName2", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName2;
        [FieldMapping("AdditionalImageThumbnailImgFileName3")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName3", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName3;
        [FieldMapping("AdditionalImageImgFileName3")]
        [ContratDataMemberCIL("AdditionalImageImgFileName3", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName3;
        [FieldMapping("AdditionalImageZoomImgFileName3")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName3", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName3;
        [FieldMapping("AdditionalImageThumbnailImgFileName4")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName4", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName4;
        [FieldMapping("AdditionalImageImgFileName4")]
        [ContratDataMemberCIL("AdditionalImageImgFileName4", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName4;
        [FieldMapping("AdditionalImageZoomImgFileName4")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName4", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName4;
        [FieldMapping("AdditionalImageThumbnailImgFileName5")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName5", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName5;
        [FieldMapping("AdditionalImageImgFileName5")]
        [ContratDataMemberCIL("AdditionalImageImgFileName5", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName5;
        [FieldMapping("AdditionalImageZoomImgFileName5")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName5", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName5;
        /// <summary>
        /// Slot 6 follows the same thumbnail, normal and zoom order as the slots before it.
        /// </summary>
        [FieldMapping("AdditionalImageThumbnailImgFileName6")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName6", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName6;
        [FieldMapping("AdditionalImageImgFileName6")]
        [ContratDataMemberCIL("AdditionalImageImgFileName6", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName6;
        [FieldMapping("AdditionalImageZoomImgFileName6")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName6", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName6;
        [FieldMapping("AdditionalImageThumbnailImgFileName7")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName7", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName7;
        [FieldMapping("AdditionalImageImgFileName7")]
        [ContratDataMemberCIL("AdditionalImageImgFileName7", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName7;
        [FieldMapping("AdditionalImageZoomImgFileName7")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName7", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName7;
        [FieldMapping("AdditionalImageThumbnailImgFileName8")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName8", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName8;
        [FieldMapping("AdditionalImageImgFileName8")]
        [ContratDataMemberCIL("AdditionalImageImgFileName8", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName8;
        [FieldMapping("AdditionalImageZoomImgFileName8")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName8", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName8;
        [FieldMapping("AdditionalImageThumbnailImgFileName9")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName9", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName9;
        [FieldMapping("AdditionalImageImgFileName9")]
        [ContratDataMemberCIL("AdditionalImageImgFileName9", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName9;
        [FieldMapping("AdditionalImageZoomImgFileName9")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName9", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName9;
        /// <summary>
        /// Slot 10 is the last slot. Because its column names end in 10, an ordinal text sort puts
        /// them right after slot 1 and before slot 2, not after slot 9.
        /// </summary>
        [FieldMapping("AdditionalImageThumbnailImgFileName10")]
        [ContratDataMemberCIL("AdditionalImageThumbnailImgFileName10", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageThumbnailImgFileName10;
        [FieldMapping("AdditionalImageImgFileName10")]
        [ContratDataMemberCIL("AdditionalImageImgFileName10", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageImgFileName10;
        [FieldMapping("AdditionalImageZoomImgFileName10")]
        [ContratDataMemberCIL("AdditionalImageZoomImgFileName10", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string additionalImageZoomImgFileName10;
        /// <summary>
        /// The option labels come in three numbered slots, 1 to 3. Each slot has a value name, a
        /// type name and a type system name, and these share the slot number.
        /// </summary>
        [FieldMapping("OptionValueName1")]
        [ContratDataMemberCIL("OptionValueName1", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string optionValueName1;
        /// <summary>
        /// The option fields are grouped by kind: all value names, then all type names, then all
        /// system names. They are not grouped by slot, so slot 2 has to be read across
        /// optionValueName2, optionTypeName2 and optionTypeSystemName2.
        /// </summary>
        [FieldMapping("OptionValueName2")]
        [ContratDataMemberCIL("OptionValueName2", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string optionValueName2;
        [FieldMapping("OptionValueName3")]
        [ContratDataMemberCIL("OptionValueName3", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string optionValueName3;
        /// <summary>
        /// Nothing here checks that a slot with a value name also has a type name. Any mix of
        /// filled and empty option fields can be set and stored.
        /// </summary>
        [FieldMapping("OptionTypeName1")]
        [ContratDataMemberCIL("OptionTypeName1", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string optionTypeName1;
        [FieldMapping("OptionTypeName2")]
        [ContratDataMemberCIL("OptionTypeName2", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string optionTypeName2;
        [FieldMapping("OptionTypeName3")]
        [ContratDataMemberCIL("OptionTypeName3", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string optionTypeName3;
        /// <summary>
        /// The system names are a third string per slot, separate from the type names. The class
        /// does not derive one from the other.
        /// </summary>
        [FieldMapping("OptionTypeSystemName1")]
        [ContratDataMemberCIL("OptionTypeSystemName1", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string optionTypeSystemName1;
        [FieldMapping("OptionTypeSystemName2")]
        [ContratDataMemberCIL("OptionTypeSystemName2", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string optionTypeSystemName2;
        [FieldMapping("OptionTypeSystemName3")]
        [ContratDataMemberCIL("OptionTypeSystemName3", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string optionTypeSystemName3;
        /// <summary>
        /// This is the zoom file of the main image. It is declared after the option fields, away
        /// from the small and big names, but the text in its attributes decides its column, not its
        /// position.
        /// </summary>
        [FieldMapping("ZoomImgFileName")]
        [ContratDataMemberCIL("ZoomImgFileName", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string zoomImgFileName;
        /// <summary>
        /// This is the web block form of Description. It is stored as a plain string, like the
        /// rest.
        /// </summary>
        [FieldMapping("DescriptionWebBlock")]
        [ContratDataMemberCIL("DescriptionWebBlock", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string descriptionWebBlock;
        /// <summary>
        /// This is the web block form of LongDescription. It is the last mapped field in the class.
        /// </summary>
        [FieldMapping("LongDescriptionWebBlock")]
        [ContratDataMemberCIL("LongDescriptionWebBlock", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
        private string longDescriptionWebBlock;
        #endregion
        /// <summary>
        /// SyncData has no mapping attribute, so it is never read from or written to the table. It
        /// is set to true in both constructors.
        /// </summary>
        private bool syncData;
        /// <summary>
        /// XmlProductEntity has no mapping attribute either, so its value exists only on this
        /// instance and is not stored in ProductsExt.
        /// </summary>
        private string xmlProductEntity;
        #endregion Fields


        #region Properties
        #region
        /// <summary>
        /// From here on, each property reads and writes its field directly, with no null check,
        /// trimming or change tracking. The value a caller sets is the exact value the mapped field
        /// holds.
        /// </summary>
        public string LongDescriptionWebBlock { get { return longDescriptionWebBlock; } set { longDescriptionWebBlock = value; } }

        /// <summary>
        /// The getter returns the field's current value, which is null until the row or a caller
        /// has set it.
        /// </summary>
        public string DescriptionWebBlock { get { return descriptionWebBlock; } set { descriptionWebBlock = value; } }

        /// <summary>
        /// This reads the main zoom image field, not any of the numbered slot zoom fields.
        /// </summary>
        public string ZoomImgFileName { get { return zoomImgFileName; } set { zoomImgFileName = value; } }


        /// <summary>
        /// The system name properties are declared from slot 3 down to slot 1, while the other
        /// option properties go from 1 up to 3. The order of declaration does not change what any
        /// property returns.
        /// </summary>
        public string OptionTypeSystemName3 { get { return optionTypeSystemName3; } set { optionTypeSystemName3 = value; } }


        public string OptionTypeSystemName2 { get { return optionTypeSystemName2; } set { optionTypeSystemName2 = value; } }


        /// <summary>
        /// This is the slot 1 system name, matched by number to OptionValueName1 and
        /// OptionTypeName1 further down.
        /// </summary>
        public string OptionTypeSystemName1 { get { return optionTypeSystemName1; } set { optionTypeSystemName1 = value; } }


        /// <summary>
        /// The value name properties are declared in slot order 1 to 3.
        /// </summary>
        public string OptionValueName1 { get { return optionValueName1; } set { optionValueName1 = value; } }

        public string OptionValueName2 { get { return optionValueName2; } set { optionValueName2 = value; } }

        public string OptionValueName3 { get { return optionValueName3; } set { optionValueName3 = value; } }


        /// <summary>
        /// The type name properties follow the same 1 to 3 order as the value names.
        /// </summary>
        public string OptionTypeName1 { get { return optionTypeName1; } set { optionTypeName1 = value; } }

        public string OptionTypeName2 { get { return optionTypeName2; } set { optionTypeName2 = value; } }

        public string OptionTypeName3 { get { return optionTypeName3; } set { optionTypeName3 = value; } }

        /// <summary>
        /// For each image slot, the properties come in normal, thumbnail, zoom order, while the
        /// fields come in thumbnail, normal, zoom order. Match a property to its field by name, not
        /// by position.
        /// </summary>
        public string AdditionalImageImgFileName1 { get { return additionalImageImgFileName1; } set { additionalImageImgFileName1 = value; } }

        public string AdditionalImageThumbnailImgFileName1 { get { return additionalImageThumbnailImgFileName1; } set { additionalImageThumbnailImgFileName1 = value; } }

        public string AdditionalImageZoomImgFileName1 { get { return additionalImageZoomImgFileName1; } set { additionalImageZoomImgFileName1 = value; } }

        /// <summary>
        /// Slot 2's accessors repeat the slot 1 pattern with the number 2. Each reads and writes
        /// only its own field.
        /// </summary>
        public string AdditionalImageImgFileName2 { get { return additionalImageImgFileName2; } set { additionalImageImgFileName2 = value; } }

        public string AdditionalImageThumbnailImgFileName2 { get { return additionalImageThumbnailImgFileName2; } set { additionalImageThumbnailImgFileName2 = value; } }

        public string AdditionalImageZoomImgFileName2 { get { return additionalImageZoomImgFileName2; } set { additionalImageZoomImgFileName2 = value; } }

        public string AdditionalImageImgFileName3 { get { return additionalImageImgFileName3; } set { additionalImageImgFileName3 = value; } }

        public string AdditionalImageThumbnailImgFileName3 { get { return additionalImageThumbnailImgFileName3; } set { additionalImageThumbnailImgFileName3 = value; } }

        public string AdditionalImageZoomImgFileName3 { get { return additionalImageZoomImgFileName3; } set { additionalImageZoomImgFileName3 = value; } }

        public string AdditionalImageImgFileName4 { get { return additionalImageImgFileName4; } set { additionalImageImgFileName4 = value; } }

        public string AdditionalImageThumbnailImgFileName4 { get { return additionalImageThumbnailImgFileName4; } set { additionalImageThumbnailImgFileName4 = value; } }

        public string AdditionalImageZoomImgFileName4 { get { return additionalImageZoomImgFileName4; } set { additionalImageZoomImgFileName4 = value; } }

        public string AdditionalImageImgFileName5 { get { return additionalImageImgFileName5; } set { additionalImageImgFileName5 = value; } }

        public string AdditionalImageThumbnailImgFileName5 { get { return additionalImageThumbnailImgFileName5; } set { additionalImageThumbnailImgFileName5 = value; } }

        public string AdditionalImageZoomImgFileName5 { get { return additionalImageZoomImgFileName5; } set { additionalImageZoomImgFileName5 = value; } }

        /// <summary>
        /// Slot 6's normal, thumbnail and zoom properties map one to one onto the three slot 6
        /// fields.
        /// </summary>
        public string AdditionalImageImgFileName6 { get { return additionalImageImgFileName6; } set { additionalImageImgFileName6 = value; } }

        public string AdditionalImageThumbnailImgFileName6 { get { return additionalImageThumbnailImgFileName6; } set { additionalImageThumbnailImgFileName6 = value; } }

        public string AdditionalImageZoomImgFileName6 { get { return additionalImageZoomImgFileName6; } set { additionalImageZoomImgFileName6 = value; } }

        public string AdditionalImageImgFileName7 { get { return additionalImageImgFileName7; } set { additionalImageImgFileName7 = value; } }

        public string AdditionalImageThumbnailImgFileName7 { get { return additionalImageThumbnailImgFileName7; } set { additionalImageThumbnailImgFileName7 = value; } }

        public string AdditionalImageZoomImgFileName7 { get { return additionalImageZoomImgFileName7; } set { additionalImageZoomImgFileName7 = value; } }

        public string AdditionalImageImgFileName8 { get { return additionalImageImgFileName8; } set { additionalImageImgFileName8 = value; } }

        public string AdditionalImageThumbnailImgFileName8 { get { return additionalImageThumbnailImgFileName8; } set { additionalImageThumbnailImgFileName8 = value; } }

        public string AdditionalImageZoomImgFileName8 { get { return additionalImageZoomImgFileName8; } set { additionalImageZoomImgFileName8 = value; } }

        public string AdditionalImageImgFileName9 { get { return additionalImageImgFileName9; } set { additionalImageImgFileName9 = value; } }

        public string AdditionalImageThumbnailImgFileName9 { get { return additionalImageThumbnailImgFileName9; } set { additionalImageThumbnailImgFileName9 = value; } }

        public string AdditionalImageZoomImgFileName9 { get { return additionalImageZoomImgFileName9; } set { additionalImageZoomImgFileName9 = value; } }

        /// <summary>
        /// Slot 10 is the last group of image accessors. No property here iterates over the slots,
        /// so code that walks all ten slots has to name each property.
        /// </summary>
        public string AdditionalImageImgFileName10 { get { return additionalImageImgFileName10; } set { additionalImageImgFileName10 = value; } }

        public string AdditionalImageThumbnailImgFileName10 { get { return additionalImageThumbnailImgFileName10; } set { additionalImageThumbnailImgFileName10 = value; } }

        public string AdditionalImageZoomImgFileName10 { get { return additionalImageZoomImgFileName10; } set { additionalImageZoomImgFileName10 = value; } }



        /// <summary>
        /// SyncData is true on every new instance. Setting it to false is the only change that can
        /// be made to it after construction.
        /// </summary>
        public bool SyncData { get { return syncData; } set { syncData = value; } }

        /// <summary>
        /// Language is stored as given, with no format check or case change in this class.
        /// </summary>
        public string Language { get { return language; } set { language = value; } }


        /// <summary>
        /// The name is returned exactly as stored. An empty string and null stay distinct, since
        /// nothing here converts one into the other.
        /// </summary>
        public string Name { get { return name; } set { name = value; } }


        /// <summary>
        /// Setting Description does not touch DescriptionWebBlock.
        /// </summary>
        public string Description { get { return description; } set { description = value; } }


        /// <summary>
        /// Setting LongDescription does not touch LongDescriptionWebBlock.
        /// </summary>
        public string LongDescription { get { return longDescription; } set { longDescription = value; } }


        /// <summary>
        /// This returns null, not 0, when no value was set. In C#, adding a null nullable double
        /// gives null, so 2.5 + HandlingSurcharge1ST is null in that case unless the caller uses
        /// GetValueOrDefault or checks HasValue first.
        /// </summary>
        public double? HandlingSurcharge1ST { get { return handlingSurcharge1ST; } set { handlingSurcharge1ST = value; } }


        /// <summary>
        /// The same nullable arithmetic applies here. A sum of both surcharges is null if either
        /// one is null.
        /// </summary>
        public double? HandlingSurchargeOthers { get { return handlingSurchargeOthers; } set { handlingSurchargeOthers = value; } }


        /// <summary>
        /// The file name is returned unchanged, with no path added.
        /// </summary>
        public string SmallImgFileName { get { return smallImgFileName; } set { smallImgFileName = value; } }


        public string BigImgFileName { get { return bigImgFileName; } set { bigImgFileName = value; } }


        /// <summary>
        /// In C#, comparisons with a null nullable int are false. So when DaysToShip has no value,
        /// both DaysToShip &gt; 3 and DaysToShip &lt;= 3 are false.
        /// </summary>
        public int? DaysToShip { get { return daysToShip; } set { daysToShip = value; } }


        /// <summary>
        /// The keywords are a single string. Any splitting into separate keywords is left to the
        /// caller.
        /// </summary>
        public string MetaKeywords { get { return metaKeywords; } set { metaKeywords = value; } }


        public string MetaTitle { get { return metaTitle; } set { metaTitle = value; } }


        public string MetaDescription { get { return metaDescription; } set { metaDescription = value; } }


        /// <summary>
        /// A null EcoTaxTI added to a price gives null, not the price. Callers that total amounts
        /// must supply a default value first.
        /// </summary>
        public double? EcoTaxTI { get { return ecoTaxTI; } set { ecoTaxTI = value; } }


        /// <summary>
        /// ShipPrice == 0 is false when the price is null, so a test for zero does not match a row
        /// with no price.
        /// </summary>
        public double? ShipPrice { get { return shipPrice; } set { shipPrice = value; } }


        /// <summary>
        /// Setting ProductID does not reload or clear any other field, TaskState or TaxRate. The
        /// instance just holds the new number alongside its old values.
        /// </summary>
        public int? ProductID { get { return productID; } set { productID = value; } }

        //xml productEntity
        public string XmlProductEntity { get { return xmlProductEntity; } set { xmlProductEntity = value; } }

        #endregion

        #region Handler
        /// <summary>
        /// This constructor is internal, so instances are built inside this assembly. It passes the
        /// caller identity to the base class and turns SyncData on.
        /// </summary>
        internal DataProductExt(IWSIdentity identity): base(identity)
		{
			// The base constructor runs before this body, so anything it does still sees syncData
			// at its default of false. The value becomes true only once this line runs.
			SyncData = true;
		}
        /// <summary>
        /// This constructor takes no identity and leaves the base class to its own default. Like
        /// the other constructor, it turns SyncData on.
        /// </summary>
        internal DataProductExt()
        {

            // This constructor also calls the base parameterless constructor before its body. As
            // with the other constructor, syncData is false during base construction and true once
            // this line runs.
            SyncData = true;
        }
        #endregion

        #region ProductsExt Fields

        /// <summary>
        /// DiscountGridCode is mapped like the other columns. It is placed in a separate region,
        /// but its position in the class has no effect on the mapping.
        /// </summary>
        public string DiscountGridCode { get { return discountGridCode; } set { discountGridCode = value; } }
        #endregion
        #endregion
    }
}
