/*
 * Defines the persisted settings record for the connector, a single object whose fields map
 * one-to-one onto columns of the SageMuranoSettings table. The ContratDataMemberCIL attributes
 * copy each value both in and out and match names without regard to case. Class-level attributes
 * name the provider configuration and the ConnectionString configuration key, and set
 * read-uncommitted transaction isolation for the table mapping. Every property is a plain
 * pass-through with no validation, so any value, including a null string, is stored as given.
 * Instances are created either bare or bound to a caller identity, which is how the CRUD service
 * builds them during a select.
 */
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.CRUDServices;
using Ox.SageMuranoConnector.Data.Interfaces;


namespace Ox.SageMuranoConnector.Data
{
	[ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]
	[FileConfigQuery("ConnectionString")]
	[MapInfosOR("SageMuranoSettings", Isolation = TransactionIsolation.ti_ReadUncommitted)]
	public class DataSageMuranoSettings : ValnetiaData, IDataSageMuranoSettings
    {
		#region Private instances

		/// <summary>
		/// Each member below carries the same attribute pair: FieldMapping gives the column name
		/// and ContratDataMemberCIL the contract member name. The two strings are spelled
		/// identically, so renaming a column means changing both strings together.
		/// </summary>
		[FieldMapping("ActiveScheduler")]
		[ContratDataMemberCIL("ActiveScheduler", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private bool activeScheduler;

		[FieldMapping("CompanyNo")]
		[ContratDataMemberCIL("CompanyNo", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private short companyNo;

		[FieldMapping("SQLServerName")]
		[ContratDataMemberCIL("SQLServerName", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string sqlServerName;

		/// <summary>
		/// Stored as a short; nothing in this class assigns a meaning to its values.
		/// </summary>
		[FieldMapping("SQLAuthType")]
		[ContratDataMemberCIL("SQLAuthType", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private short sqlAuthType;

		[FieldMapping("SQLLogin")]
		[ContratDataMemberCIL("SQLLogin", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string sqlLogin;

		/// <summary>
		/// Mapped InAndOut like every other member, so this value is carried in both directions of
		/// the contract as a plain string.
		/// </summary>
		[FieldMapping("SQLPassword")]
		[ContratDataMemberCIL("SQLPassword", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string sqlPassword;

		[FieldMapping("SQLDatabase")]
		[ContratDataMemberCIL("SQLDatabase", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string sQLDatabase;

		/// <summary>
		/// The Tax and Items members come in per-suffix sets (FR, EN, ES, IT, DE, NL, CA, with PT
		/// further down). Nothing here ties a flag to its code, so each one is read and written
		/// independently.
		/// </summary>
		[FieldMapping("TaxFRCountryISOCode")]
		[ContratDataMemberCIL("TaxFRCountryISOCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string taxFRCountryISOCode;

		[FieldMapping("TaxENCountryISOCode")]
		[ContratDataMemberCIL("TaxENCountryISOCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string taxENCountryISOCode;

		[FieldMapping("TaxESCountryISOCode")]
		[ContratDataMemberCIL("TaxESCountryISOCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string taxESCountryISOCode;

		[FieldMapping("TaxITCountryISOCode")]
		[ContratDataMemberCIL("TaxITCountryISOCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string taxITCountryISOCode;

		[FieldMapping("TaxDECountryISOCode")]
		[ContratDataMemberCIL("TaxDECountryISOCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string taxDECountryISOCode;

		[FieldMapping("TaxNLCountryISOCode")]
		[ContratDataMemberCIL("TaxNLCountryISOCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string taxNLCountryISOCode;

		[FieldMapping("TaxCACountryISOCode")]
		[ContratDataMemberCIL("TaxCACountryISOCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private string taxCACountryISOCode;

		[FieldMapping("ItemsFR")]
		[ContratDataMemberCIL("ItemsFR", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private bool itemsFR;

		[FieldMapping("ItemsEN")]
		[ContratDataMemberCIL("ItemsEN", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private bool itemsEN;

		[FieldMapping("ItemsES")]
		[ContratDataMemberCIL("ItemsES", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private bool itemsES;

		[FieldMapping("ItemsIT")]
		[ContratDataMemberCIL("ItemsIT", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private bool itemsIT;

		[FieldMapping("ItemsDE")]
		[ContratDataMemberCIL("ItemsDE", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private bool itemsDE;

		[FieldMapping("ItemsNL")]
		[ContratDataMemberCIL("ItemsNL", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private bool itemsNL;

		[FieldMapping("ItemsCA")]
		[ContratDataMemberCIL("ItemsCA", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		private bool itemsCA;

		/// <summary>
		/// ItemsPT, TaxPTCountryISOCode and DefaultLanguageISOCode are auto-properties that carry
		/// the mapping attributes themselves. They have no explicit backing field and no wrapper
		/// property in the section below.
		/// </summary>
		[FieldMapping("ItemsPT")]
		[ContratDataMemberCIL("ItemsPT", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		public bool ItemsPT { get; set; }

		[FieldMapping("TaxPTCountryISOCode")]
		[ContratDataMemberCIL("TaxPTCountryISOCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		public string TaxPTCountryISOCode { get; set; }

		[FieldMapping("DefaultLanguageISOCode")]
		[ContratDataMemberCIL("DefaultLanguageISOCode", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
		public string DefaultLanguageISOCode { get; set; }

		#endregion

		#region Public properties

		/// <summary>
		/// Each wrapper reads and writes its mapped private field directly, so the property value
		/// and the mapped field value can never differ.
		/// </summary>
		public bool ItemsCA
		{
			get { return this.itemsCA; }
			set { this.itemsCA = value; }
		}

		public bool ItemsNL
		{
			get { return this.itemsNL; }
			set { this.itemsNL = value; }
		}

		public bool ItemsDE
		{
			get { return this.itemsDE; }
			set { this.itemsDE = value; }
		}

		public bool ItemsIT
		{
			get { return this.itemsIT; }
			set { this.itemsIT = value; }
		}

		public bool ItemsES
		{
			get { return this.itemsES; }
			set { this.itemsES = value; }
		}

		public bool ItemsEN
		{
			get { return this.itemsEN; }
			set { this.itemsEN = value; }
		}

		public bool ItemsFR
		{
			get { return this.itemsFR; }
			set { this.itemsFR = value; }
		}

		public string TaxNLCountryISOCode
		{
			get { return this.taxNLCountryISOCode; }
			set { this.taxNLCountryISOCode = value; }
		}

		public string TaxDECountryISOCode
		{
			get { return this.taxDECountryISOCode; }
			set { this.taxDECountryISOCode = value; }
		}

		public string TaxITCountryISOCode
		{
			get { return this.taxITCountryISOCode; }
			set { this.taxITCountryISOCode = value; }
		}

		public string TaxESCountryISOCode
		{
			get { return this.taxESCountryISOCode; }
			set { this.taxESCountryISOCode = value; }
		}

		public string TaxENCountryISOCode
		{
			get { return this.taxENCountryISOCode; }
			set { this.taxENCountryISOCode = value; }
		}

		public string TaxFRCountryISOCode
		{
			get { return this.taxFRCountryISOCode; }
			set { this.taxFRCountryISOCode = value; }
		}

		/// <summary>
		/// Held as a short, so a company number above 32767 cannot be stored.
		/// </summary>
		public short CompanyNo
		{
			get { return companyNo; }
			set { companyNo = value; }
		}

		public bool ActiveScheduler
		{
			get { return activeScheduler; }
			set { activeScheduler = value; }
		}

		public string SQLPassword
		{
			get { return sqlPassword; }
			set { sqlPassword = value; }
		}

		public string SQLDatabase
		{
			get { return sQLDatabase; }
			set { sQLDatabase = value; }
		}

		public string SQLLogin
		{
			get { return sqlLogin; }
			set { sqlLogin = value; }
		}

		public short SQLAuthType
		{
			get { return sqlAuthType; }
			set { sqlAuthType = value; }
		}

		public string SQLServerName
		{
			get { return sqlServerName; }
			set { sqlServerName = value; }
		}

		public string TaxCACountryISOCode
		{
			get { return this.taxCACountryISOCode; }
			set { this.taxCACountryISOCode = value; }
		}

		/// <summary>
		/// The table is keyed by AccountsId alone and has no ID or ValnetiaID column, so these
		/// are not mapped.
		/// </summary>
		public override int Id { get; set; }

		/// <summary>
		/// Overridden without mapping attributes, like Id, so it holds only what callers assign and
		/// stays 0 otherwise.
		/// </summary>
		public override int ValnetiaId { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every field at its default (false, 0 or null). This is the instance built by the
		/// CRUD service callback that takes no sender.
		/// </summary>
		public DataSageMuranoSettings()
			: base()
        {
		}

		/// <summary>
		/// Binds the record to a caller identity through the base class. The select callback passes
		/// the identity taken from the sender that asks for the instance.
		/// </summary>
		public DataSageMuranoSettings(Ox.Sys.OxSecurity.IWSIdentity identity)
            : base(identity)
		{
		}

		#endregion
    }
}
