using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Triggers;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Maps to the Category table under read-committed isolation. On insert and update the
    /// info-data trigger runs first, and the ownership check runs first on every query kind. No
    /// field is a segmented key.
    /// </summary>
    [MapInfosOR("Category", Isolation = TransactionIsolation.ti_ReadCommitted)]
    [HandlerQueryUpdateAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdateAttribute(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class DataCategory : BaseInfosData
    {
        #region Attributes

        /// <summary>
        /// Code de la catégorie
        /// </summary>
        [FieldMappingAttribute("CatCode"), ContratDataMemberCIL("CatCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private int catCode;

        /// <summary>
        /// Nom de la catégorie
        /// </summary>
        [FieldMappingAttribute("Name"), ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string name;

        /// <summary>
        /// Description de la catégorie
        /// </summary>
        [FieldMappingAttribute("Description"), ContratDataMemberCIL("Description", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string description;

        /// <summary>
        /// Nom du fichier de l'image de la catégorie
        /// </summary>
        [FieldMappingAttribute("ImgFileName"), ContratDataMemberCIL("ImgFileName", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string imageFileName;

        /// <summary>
        /// Id de la catégorie parente
        /// </summary>
        [FieldMappingAttribute("ParentCatID"), ContratDataMemberCIL("ParentCatID", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private int? parentCatId;

        /// <summary>
        /// Meta title de la catégorie
        /// </summary>
        [FieldMappingAttribute("MetaTitle"), ContratDataMemberCIL("MetaTitle", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string metaTitle;

        /// <summary>
        /// Meta Description de la catégorie
        /// </summary>
        [FieldMappingAttribute("MetaDescription"), ContratDataMemberCIL("MetaDescription", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string metaDescription;

        /// <summary>
        /// Meta Keywords de la catégorie
        /// </summary>
        [FieldMappingAttribute("MetaKeywords"), ContratDataMemberCIL("MetaKeywords", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string metaKeyWords;

        #region V13.0

        /// <summary>
        /// Header de la catégorie
        /// </summary>
        [FieldMappingAttribute("Header"), ContratDataMemberCIL("Header", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string header; 

        #endregion

        #endregion
        #region Properties

        #region V13.0
         /// <summary>
         /// The Header field maps to the "Header" column, so that column must exist in the table.
         /// </summary>
         public string Header
        {
            get { return header; }
            set { header = value; }
        } 
        #endregion

        /// <summary>
        /// Récupère le id de la categorie.
        /// </summary>
        public int CatCode
        {
            get
            {
                return this.catCode;
            }
            set
            {
                this.catCode = value;
            }
        }

        /// <summary>
        /// Récupère le nom de la catégorie 
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Récupère la description de la catégorie
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// Récupère le nom de l'image de la catégorie
        /// </summary>
        public string ImgFileName
        {
            get
            {
                return this.imageFileName;
            }
            set
            {
                this.imageFileName = value;
            }
        }

        /// <summary>
        /// Récupère l'Id de la Catégorie Parente
        /// </summary>
        public int? ParentCatId
        {
            get
            {
                return this.parentCatId;
            }
            set
            {
                this.parentCatId = value;
            }
        }

        /// <summary>
        /// Récupère le Meta Title de la catégorie
        /// </summary>
        public string MetaTitle
        {
            get
            {
                return this.metaTitle;
            }
            set
            {
                this.metaTitle = value;
            }
        }

        /// <summary>
        /// Récupère le Meta Description de la catégorie
        /// </summary>
        public string MetaDescription
        {
            get
            {
                return this.metaDescription;
            }
            set
            {
                this.metaDescription = value;
            }
        }

        /// <summary>
        /// Récupère le Meta KeyWords de la catégorie
        /// </summary>
        public string MetaKeyWords
        {
            get
            {
                return this.metaKeyWords;
            }
            set
            {
                this.metaKeyWords = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Both constructors are internal, so categories are created only inside this assembly; the
        /// identity one is the form the ownership trigger relies on.
        /// </summary>
        internal DataCategory()
        {
        }

        internal DataCategory(IWSIdentity identity) : base(identity) { }

        #endregion
    }
}
