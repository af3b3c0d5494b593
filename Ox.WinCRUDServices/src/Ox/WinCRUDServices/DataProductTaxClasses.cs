/*
 * Maps the ProductTaxClasses table to an entity with Name and ExternalID columns, exposed through
 * the IDataProductTaxClasses contract. The attributes attach TriggerInfosData before insert and
 * update, and TriggerCheckValnetiaData before delete, insert, select and update. CompareHash
 * reduces a record to a fingerprint built from its Name alone.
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
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Security;

namespace Ox.WinCRUDServices
{
   /// <summary>Classe pour coder l'accès aux données de la table ProductTaxClasses.</summary>

	[MapInfosOR("ProductTaxClasses", Isolation = TransactionIsolation.ti_ReadUncommitted)]
	[HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]

	[ContratDataCIL(typeof(IDataProductTaxClasses))]
	public class DataProductTaxClasses : BaseExternalData, IDataProductTaxClasses
	{
		#region Accesseurs et Mutateurs

        /// <summary>Nom (max = 255)</summary>

        [FieldMapping("Name")]
		[ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string Name { get; set; }
        

        /// <summary>External ID (max = 20)</summary>

        [FieldMapping("ExternalID")]
		[ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string ExternalID { get; set; }
        
		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur.
		/// </summary>
		internal DataProductTaxClasses()
		{
		}

        /// <summary>
        /// Constructeur.
        /// </summary>
        internal DataProductTaxClasses(IWSIdentity identity)
            : base(identity)
        {
        }

        #endregion 

        /// <summary>
        /// Returns a hash built from Name only, so two records that differ only in ExternalID give
        /// the same result; a null Name appends nothing and hashes the same as an empty one.
        /// </summary>
        public string CompareHash()
        {
            var compare = new StringBuilder();
            compare.Append(this.Name);
            // The assembled text goes to SecurityHelper.HashCode with 32 as its second argument;
            // for Name "VAT" the input string is exactly "VAT".
            return SecurityHelper.HashCode(compare.ToString(), 32);
        }
    }
}
