/*
 * Holds one persisted record of characteristic mapping for a language, with private fields bound
 * to columns by their attributes. Plain properties expose them without checks. Four bool flags
 * mark the record's state: supporting all languages, mapped, to delete and to translate. It uses
 * the same connection, mapping and trigger attributes as the export settings record. Building it
 * from an identity stamps the account and the creation and modification dates.
 */
using System;

using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.Utils;

using Ox.SageMuranoConnector.Data;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Triggers;
using Ox.CRUDServices;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;

using IxdeNia.Sys.ITCData.Data.Query.Classes;

namespace Ox.SageMuranoConnector
{
    /// <summary>
    /// Insert and update queries run through both TriggerInfosData and TriggerCheckValnetiaData.
    /// Select and delete queries run only through TriggerCheckValnetiaData.
    /// </summary>
    [ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]
    [FileConfigQuery("ConnectionString")]
    [MapInfosOR("SageMuranoMapCharacteristics")]

    [HandlerQueryUpdate(typeof(TriggerInfosData))]
    [HandlerQueryInsert(typeof(TriggerInfosData))]

    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData))]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData))]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData))]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData))]

    public class DataSageMuranoMapCharacteristics : BaseInfosData, IDataSageMuranoMapCharacteristics
    {
        #region Fields
        /// <summary>
        /// Language
        /// </summary>
        [FieldMapping("Language")]
        [ContratDataMemberCIL("Language", true, IgnoreCase = true)]
        private string language;

         /// <summary>
         /// CustomizedField
         /// </summary>
         [FieldMapping("CustomizedField")]
         [ContratDataMemberCIL("CustomizedField", true, IgnoreCase = true)]
         private string customizedField;

         /// <summary>
         /// SupportAllLanguages
         /// </summary>
         [FieldMapping("SupportAllLanguages")]
         [ContratDataMemberCIL("SupportAllLanguages", true, IgnoreCase = true)]
         private bool supportAllLanguages;

         /// <summary>
         /// IsMapped
         /// </summary>
         [FieldMapping("IsMapped")]
         [ContratDataMemberCIL("IsMapped", true, IgnoreCase = true)]
         private bool isMapped;

         /// <summary>
         /// ToDelete
         /// </summary>
         [FieldMapping("ToDelete")]
         [ContratDataMemberCIL("ToDelete", true, IgnoreCase = true)]
         private bool toDelete;

         /// <summary>
         /// ToTranslate
         /// </summary>
         [FieldMapping("ToTranslate")]
         [ContratDataMemberCIL("ToTranslate", true, IgnoreCase = true)]
         private bool toTranslate;

         #endregion

        #region Propriétés 
         
         /// <summary>
         /// ToDelete, IsMapped, SupportAllLanguages and ToTranslate are non-nullable bools, so an
         /// unset flag reads false. Setting one writes only its own field and does not clear the
         /// others.
         /// </summary>
         public bool ToDelete
         {
             get { return toDelete; }
             set { toDelete = value; }
         }
         
         public bool IsMapped
         {
             get { return isMapped; }
             set { isMapped = value; }
         }
         
         public bool SupportAllLanguages
         {
             get { return supportAllLanguages; }
             set { supportAllLanguages = value; }
         }
         
         /// <summary>
         /// Null until loaded or set. No default text is supplied.
         /// </summary>
         public string CustomizedField
         {
             get { return customizedField; }
             set { customizedField = value; }
         }

        public String Language
        {
            get { return language; }
            set { language = value; }
        }

        public bool ToTranslate
        {
            get { return toTranslate; }
            set { toTranslate = value; }
        }

        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public DataSageMuranoMapCharacteristics():base()
        {

        }

        /// <summary>
        /// Throws NullReferenceException on a null identity, because AccountId is read without a
        /// check.
        /// </summary>
        public DataSageMuranoMapCharacteristics(Sys.OxSecurity.IWSIdentity identity)
        {
            AccountsId = identity.AccountId;
            // Chained assignment calls DateUtils.Aujourdhui once, so Created and Modified hold
            // exactly the same value on a new record.
            Modified = Created = DateUtils.Aujourdhui();
        }
        #endregion
    }
}
