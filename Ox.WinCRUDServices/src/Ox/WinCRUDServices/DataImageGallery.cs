/*
 * Defines an ImageGallery data entity. FieldMapping binds its private fields to table columns, and
 * ContratDataMemberCIL exposes them in the data contract. Class-level attributes attach trigger
 * handler types to select, insert, update and delete. The properties just read and write the
 * backing fields, so the attributes on the fields, not the properties, decide what is persisted.
 * FileName, RefPathFile and DynamicImages carry no mapping and exist only on the object. Instances
 * can be built only inside this assembly, normally with an identity that goes to the base and is
 * surfaced through IAgregatIdentity.
 */
using System.Xml.Serialization;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Triggers;
using IxdeNia.Sys.ITCData.Utils.Classes;
namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Handlers marked Before run ahead of the query and those marked After run once it finishes.
    /// TriggerImageGalleryInsert is registered for both steps of an insert, and
    /// TriggerCheckValnetiaData runs before every one of the four operations.
    /// </summary>
    [MapInfosOR("ImageGallery", Isolation = TransactionIsolation.ti_Snapshot)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerImageGalleryInsert), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerImageGalleryInsert), StepMode = StepExecuteMode.After)]
    [HandlerQueryUpdate(typeof(TriggerImageGallerySyncTables), StepMode = StepExecuteMode.After)]
    [HandlerQueryInsert(typeof(TriggerImageGallerySyncTables), StepMode = StepExecuteMode.After)]
    [HandlerQueryDelete(typeof(TriggerImageGallerySyncTables.TriggerDeleteImageGallerySyncTables), StepMode = StepExecuteMode.After)]
    public class DataImageGallery : BaseInfosData, Ox.CommonCRUDServices.Contracts.IDataImageGallery, IAgregatIdentity
    {
        #region Contract members without a column
        // Not mapped: the table has no column for these.
        public int CategoryId { get; set; }
        public int? FileSize { get; set; }
        #endregion

        #region attribut
        [FieldMappingAttribute("Name")]
        [ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.SelectOutputAndUpdateInput, IgnoreCase = true)]
        private string name;

        [FieldMappingAttribute("OrgFileName")]
        [ContratDataMemberCIL("OrgFileName", Filter = FiltreContratDataMemberType.SelectOutputAndUpdateInput, IgnoreCase = true)]
        private string orgFileName;

        [FieldMappingAttribute("CategoryName")]
        [ContratDataMemberCIL("CategoryName", Filter = FiltreContratDataMemberType.SelectOutputAndUpdateInput, IgnoreCase = true)]
        private string categoryName;

        [FieldMappingAttribute("ImageSource")]
        [ContratDataMemberCIL("ImageSource", Filter = FiltreContratDataMemberType.SelectOutputAndUpdateInput, IgnoreCase = true)]
        private string imageSource;

        /// <summary>
        /// This field has no FieldMapping attribute, so unlike the four fields above it is not
        /// bound to a column and its value lives only on the object.
        /// </summary>
        private string fileName;

        /// <summary>
        /// RefPathFile is unmapped as well, so a value set here is not written with the record.
        /// </summary>
        private string refPathFile;
        #endregion

        #region property
        public string ImageSource
        {
            get { return imageSource; }
            set { imageSource = value; }
        }
        /// <summary>
        /// DynamicImages is an auto-property with no mapping attribute, so it is never loaded from
        /// or saved to the table.
        /// </summary>
        public bool DynamicImages { get; set; }
        public string RefPathFile
        {
            get { return refPathFile; }
            set { refPathFile = value; }
        }

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string OrgFileName
        {
            get { return orgFileName; }
            set { orgFileName = value; }
        }
        #endregion
        /// <summary>
        /// The identity is passed to the base type, which supplies the Identity exposed through
        /// IAgregatIdentity below.
        /// </summary>
        internal DataImageGallery(IWSIdentity identity) : base(identity) { }

        internal DataImageGallery() : base() { }

        public string FileName { get => fileName; set => fileName = value; }
        /// <summary>
        /// This is an explicit implementation, so the identity can be reached through the
        /// IAgregatIdentity interface without adding a public member to the class.
        /// </summary>
        IWSIdentity IAgregatIdentity.Identity => Identity;
    }
}
