/*
 * Abstract base that adds a local key, a Valnetia identifier and creation, modification and upload
 * dates to ValnetiaData, exposing them through the IInfosData and ISetInfosData contracts. Each
 * value lives in a private field, and the public properties read and write those fields directly.
 * Where a field is mapped, its FieldMapping attribute names the column. Id is the primary key
 * marked AutoPK and is left out of XML, while ValnetiaId is written to XML under the element name
 * OxId.
 */
using System;
using System.Xml.Serialization;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using Ox.InternalConstants;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;

namespace Ox.WinCRUDServices
{
    [ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]
    public abstract class BaseInfosData : ValnetiaData, IInfosData, ISetInfosData, IAgregatIdentity
    {
        /// <summary>
        /// Creation date
        /// </summary>
        [FieldMapping("Created")]
        [ContratDataMemberCIL(typeof(IInfosData), "Created", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        private DateTime created;

        /// <summary>
        /// Modification date
        /// </summary>
        [FieldMapping("Modified")]
        [ContratDataMemberCIL(typeof(IInfosData), "Modified", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        private DateTime modified;

        /// <summary>
        /// Sync. date
        /// </summary>
        [FieldMapping("SentToValnetia", IgnoreDBNull = false)]
        [ContratDataMemberCIL(typeof(IInfosData), "Uploaded", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        private DateTime? uploaded;

        /// <summary>
        /// ID PK
        /// </summary>
        private int id;

        /// <summary>
        /// Valnetia Id
        /// </summary>
        [FieldMapping("ValnetiaID", PrimaryKey = false, AutoPK = false)]
        [ContratDataMemberCIL(typeof(IData),"ValnetiaID", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        private int valnetiaId;

        #region Overriden+SetterGetter

        /// <summary>
        /// XmlIgnore keeps the local key out of XmlSerializer output. The mapping sits on the
        /// property with PrimaryKey and AutoPK set, unlike the ValnetiaID mapping on its field,
        /// which sets both to false.
        /// </summary>
        [XmlIgnore]
        [FieldMapping("ID", PrimaryKey = true, AutoPK = true)]
        [ContratDataMemberCIL(typeof(IData), "ID", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public override int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Serialized as an OxId element instead of ValnetiaId. Its value is stored apart from Id,
        /// so the two keys can differ on the same object.
        /// </summary>
        [XmlElement(ElementName = "OxId")]
        public override int ValnetiaId
        {
            get { return valnetiaId; }
            set { valnetiaId = value; }
        }

        #endregion

        #region CTOR

        /// <summary>
        /// Passes the identity straight to ValnetiaData; no field is set here.
        /// </summary>
        protected internal BaseInfosData(IWSIdentity identity)
            : base(identity)
        {
        }

        /// <summary>
        /// Builds an instance with no identity; every date is unset and both keys are zero.
        /// </summary>
        protected internal BaseInfosData()
        { }

        #endregion

        #region Getter and setters of created Modified Uploaded
        /// <summary>
        /// Non-nullable, so a value that was never set reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Created
        {
            get { return created; }
            set { created = value; }
        }

        public DateTime Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        /// <summary>
        /// The only nullable date. Its field maps to the SentToValnetia column with IgnoreDBNull =
        /// false, and null here means no upload date is held.
        /// </summary>
        public DateTime? Uploaded
        {
            get { return uploaded; }
            set { uploaded = value; }
        }
        #endregion
    }
}
