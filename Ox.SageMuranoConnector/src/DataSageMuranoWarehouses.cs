/*
 * Represents one warehouse record of the SageMuranoWarehouses table. Each private field is bound
 * to a same-named column by FieldMapping and published as a WCF contract member, and the public
 * properties read and write those fields with no checks or conversion. The CRUD service builds
 * empty instances through the parameterless constructor when it reads rows, while the identity
 * constructor stamps the account and the creation and modification dates on a new record.
 */
using Ox.CRUDServices;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.SageMuranoConnector.Data;
using Ox.SageMuranoConnector.Properties;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
using Ox.WinCRUDServices.Triggers;
using IxdeNia.Sys.ITCData.Data.Query.Collections;





namespace Ox.SageMuranoConnector
{
    /// <summary>
    /// Maps to the SageMuranoWarehouses table; insert and update run TriggerInfosData, and every
    /// operation, select included, runs TriggerCheckValnetiaData, each at the current operation
    /// step.
    /// </summary>
    [ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]
    [FileConfigQuery("ConnectionString")]
    [MapInfosORAttribute("SageMuranoWarehouses", Isolation = default(TransactionIsolation))]
    [HandlerQueryUpdateAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsertAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDeleteAttribute(typeof(CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsertAttribute(typeof(CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelectAttribute(typeof(CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdateAttribute(typeof(CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class DataSageMuranoWarehouses : BaseInfosData, IDataSageMuranoWarehouses
    {
        #region Members
        /// <summary>
        /// Column name and contract member name are the same here and on every field below, so a
        /// new column needs both attributes to be both stored and exposed.
        /// </summary>
        [FieldMapping("Language")]
        [ContratDataMemberCIL("Language", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string language;


        [FieldMapping("WareHouseID")]
        [ContratDataMemberCIL("WareHouseID", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string wareHouseID;

        [FieldMapping("WareHouseName")]
        [ContratDataMemberCIL("WareHouseName", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private string wareHouseName;

        [FieldMapping("ToDelete")]
        [ContratDataMemberCIL("ToDelete", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private bool toDelete;

        /// <summary>
        /// Selected is stored and exposed like the other fields but is not part of
        /// IDataSageMuranoWarehouses, so code holding only the interface cannot reach it without
        /// casting to this class.
        /// </summary>
        [FieldMapping("Selected")]
        [ContratDataMemberCIL("Selected", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        private bool selected;

        #endregion


        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                this.selected = value;
            }
        }

        /// <summary>
        /// This setter, like the others, writes straight to the field with no validation, so a null
        /// or empty identifier or name is passed on unchanged to insert and update.
        /// </summary>
        public string WareHouseID
        {
            get
            {
                return wareHouseID;
            }
            set
            {
                this.wareHouseID = value;
            }
        }

        public string WareHouseName
        {
            get
            {
                return wareHouseName;
            }
            set
            {
                this.wareHouseName = value;
            }
        }

        public bool ToDelete
        {
            get
            {
                return toDelete;
            }
            set
            {
                this.toDelete = value;
            }
        }

        public string Language
        {
            get
            {
                return language;
            }
            set
            {
                this.language = value;
            }
        }



        #region Proxy
        /// <summary>
        /// Creates a new instance of proxy class with default settings
        /// </summary>
        public DataSageMuranoWarehouses()
            : base()
        {

        }



        /// <summary>
        /// Creates a new instance of proxy class with the given identity
        /// </summary>
        /// <param name="identity"> user identity</param>
        public DataSageMuranoWarehouses(IWSIdentity identity)
            : base(identity)
        {

            // identity must not be null, because its AccountId is read here after the base
            // constructor has run; this is the account id that the CRUD service's Add returns.
            this.AccountsId = identity.AccountId;
            // The chained assignment calls DateUtils.Aujourdhui() once and gives both Created and
            // Modified that value, so a new record starts with equal creation and modification
            // dates.
            this.Modified = Created = DateUtils.Aujourdhui();


        }



        #endregion
    }
}
