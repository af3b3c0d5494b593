using System.Xml.Serialization;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.LSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs.Types;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.Data.LINQ;
using IxdeNia.Sys.Data.LINQ.Query.Utils.Sugar;
using IxdeNia.Sys.Data.LINQ.Query.Clauses;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.DAO;
using IxdeNia.Sys.ITCData.Data.Gen.Interfaces;
using Ox.WinCRUDServices.Triggers;
using IxdeNia.Sys.ITCData.Utils.Classes;
namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Maps the record to the ImageGallery table under snapshot isolation. Each attribute registers
    /// one handler for one query kind, so a handler runs only on the kinds listed for it.
    /// TriggerImageGalleryInsert is registered for insert twice, once synchronously and once
    /// asynchronously.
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
        #region attribut
        /// <summary>
        /// Only the four fields carrying FieldMapping are stored; fileName and refPathFile are not
        /// mapped, so their values are not persisted through the ImageGallery table.
        /// </summary>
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
        /// Not mapped or exposed through the contract, so it holds a value only while this instance
        /// lives.
        /// </summary>
        private string fileName;

        private string refPathFile;
        #endregion

        #region property
        public string ImageSource
        {
            get { return imageSource; }
            set { imageSource = value; }
        }
        /// <summary>
        /// Auto-property with no mapping attribute, so it is not stored with the row.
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
        /// Internal constructors keep creation inside this assembly; the identity passed here is
        /// what IAgregatIdentity exposes.
        /// </summary>
        internal DataImageGallery(IWSIdentity identity) : base(identity) { }

        internal DataImageGallery() : base() { }

        public string FileName { get => fileName; set => fileName = value; }
        /// <summary>
        /// Explicit implementation, so Identity is reachable only through an IAgregatIdentity
        /// reference.
        /// </summary>
        IWSIdentity IAgregatIdentity.Identity => Identity;
    }
}
