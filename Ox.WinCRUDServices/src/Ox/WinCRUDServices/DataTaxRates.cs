/*
 * Maps the TaxRates table to an entity exposed through IDataTaxRatesV2. It holds a rate's name,
 * value and type, its geographic scope and three external identifiers; the scope is a country,
 * state, zone and a zip-code filter given as a rule or a min/max pair. The attributes attach
 * TriggerInfosData before insert and update, and TriggerCheckValnetiaData before delete, insert,
 * select and update. CompareHash appends selected fields into one string and hashes it, covering
 * either the identifying fields alone or the whole geographic scope as well.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.Utils;
using Ox.WinCRUDServices.Triggers;
using System;
using Ox.CommonCRUDServices.Contracts;
using System.Text;
using Ox.CRUDServices;
using Ox.Sys.OxServices.Security;
using Ox.Sys.OxSecurity;

namespace Ox.WinCRUDServices
{
	/// <summary>Classe pour coder l'accès aux données de la table TaxRates.</summary>
	[MapInfosOR("TaxRates", Isolation = TransactionIsolation.ti_ReadUncommitted)]
	[HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]

	[ContratDataCIL(typeof(IDataTaxRatesV2))]
	public class DataTaxRates : BaseExternalData, IDataTaxRatesV2
	{
		#region Accesseurs et Mutateurs

        /// <summary>Tax rate(max=255)</summary>

        [FieldMapping("Name")]
		[ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string Name { get; set; }
        

        /// <summary>Country iso code(max=2)</summary>
        [FieldMapping("CountryISOCode")]
		[ContratDataMemberCIL("CountryISOCode", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string CountryISOCode { get; set; }
        

        /// <summary>Geographic zone</summary>

        [FieldMapping("GeographicZone")]
		[ContratDataMemberCIL("GeographicZone", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public short GeographicZone { get; set; }
        

        /// <summary>State</summary>

        [FieldMapping("State")]
		[ContratDataMemberCIL("State", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string State { get; set; }
        

        /// <summary>Zip code is range</summary>

        [FieldMapping("ZipCodeIsRange")]
		[ContratDataMemberCIL("ZipCodeIsRange", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public bool ZipCodeIsRange { get; set; }
        

        /// <summary>Zip code filter rule</summary>

        [FieldMapping("ZipCodeFilterRule")]
		[ContratDataMemberCIL("ZipCodeFilterRule", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string ZipCodeFilterRule { get; set; }
        

        /// <summary>Zip code filter min</summary>

        [FieldMapping("ZipCodeFilterMin")]
		[ContratDataMemberCIL("ZipCodeFilterMin", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public int? ZipCodeFilterMin { get; set; }
        

        /// <summary>Zip code filter max</summary>

        [FieldMapping("ZipCodeFilterMax")]
		[ContratDataMemberCIL("ZipCodeFilterMax", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public int? ZipCodeFilterMax { get; set; }
        

        /// <summary>Tax rate</summary>

        [FieldMapping("TaxRate")]
		[ContratDataMemberCIL("TaxRate", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public double TaxRate { get; set; }
        

        /// <summary>Tax type</summary>

        [FieldMapping("TaxType")]
		[ContratDataMemberCIL("TaxType", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public byte TaxType { get; set; }
        

        /// <summary>Tax type name (max = 100)</summary>

        [FieldMapping("TaxTypeName")]
		[ContratDataMemberCIL("TaxTypeName", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string TaxTypeName { get; set; }
        

        /// <summary>External ID (max = 20)</summary>

        [FieldMapping("ExternalID")]
		[ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string ExternalID { get; set; }
        

        /// <summary>External ID 1(max = 20)</summary>

        [FieldMapping("ExternalID1")]
		[ContratDataMemberCIL("ExternalID1", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string ExternalID1 { get; set; }
        

        /// <summary>External ID 2 (max = 20)</summary>

        [FieldMapping("ExternalID2")]
		[ContratDataMemberCIL("ExternalID2", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string ExternalID2 { get; set; }
        
		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur.
		/// </summary>
		internal DataTaxRates()
		{
		}

        /// <summary>
        /// Unlike the parameterless constructor this one is public; it passes the identity on to
        /// BaseExternalData.
        /// </summary>
        public DataTaxRates(IWSIdentity identity) : base(identity)
        {
        }

        #endregion

        /// <summary>
        /// Appends fields back to back with no separator, so the result depends on field order as
        /// well as on values. allFields defaults to false, which limits the hash to Name, TaxRate,
        /// TaxType and ExternalID.
        /// </summary>
        public string CompareHash(bool allFields = false)
        {
            var compare = new StringBuilder();
            compare.Append(this.Name);
	        // TaxRate is a double formatted with the current culture, so 19.6 appends as "19.6" or
	        // "19,6" depending on the thread's culture.
	        compare.Append(this.TaxRate);
	        compare.Append(this.TaxType);
	        // Example with allFields false: Name "VAT", TaxRate 20, TaxType 1 and ExternalID "A7"
	        // give the input string "VAT201A7".
	        compare.Append(this.ExternalID);
            // With allFields the geographic scope joins the hash, so two rates with equal
            // identifying fields but different zones or zip filters hash apart.
            if (allFields)
            {
                // Country and state are appended only when they hold non-whitespace text, so null,
                // empty and blank values all contribute nothing and hash alike.
                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(this.CountryISOCode))
                {
                    compare.Append(this.CountryISOCode);
                }
                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(this.State))
                {
                    compare.Append(this.State);
                }

                // Max is appended before Min, and a null bound appends nothing, so a null max with
                // a min of 75000 contributes just "75000".
                compare.Append(this.ZipCodeFilterMax);
                compare.Append(this.ZipCodeFilterMin);
                compare.Append(this.ZipCodeFilterRule);
                // The bool appends as "True" or "False", and GeographicZone appends as its decimal
                // number.
                compare.Append(this.ZipCodeIsRange);
                compare.Append(this.GeographicZone);
            }
            // The string goes to SecurityHelper.HashCode with 32 as its second argument, as in the
            // product tax class entity.
            return SecurityHelper.HashCode(compare.ToString(), 32);
        }
    }
}
