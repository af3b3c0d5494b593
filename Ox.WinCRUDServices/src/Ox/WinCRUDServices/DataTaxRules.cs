/*
 * Maps the TaxRules table to an entity exposed through IDataTaxRules, with the same trigger
 * attributes as the other tax tables. Its class and rate lists are strings of bracketed tokens
 * such as "[3][7]", and it also holds a priority and an external identifier. IsDataDifferent
 * compares this rule with another by name, priority and the tokens of three of its lists, using
 * one shared bracket regex to pull tokens out of each list. It stops at the first difference it
 * finds and returns false only when every check passes.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.Utils;
using Ox.WinCRUDServices.Triggers;
using System;
using System.Text.RegularExpressions;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.Sys.OxSecurity;

namespace Ox.WinCRUDServices
{
	/// <summary>Classe pour coder l'accès aux données de la table TaxRules.</summary>

	[MapInfosOR("TaxRules", Isolation = TransactionIsolation.ti_ReadUncommitted)]
	[HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]

	[ContratDataCIL(typeof(IDataTaxRules))]
	public class DataTaxRules : BaseExternalData, IDataTaxRules
	{
		#region Accesseurs et Mutateurs
		/// <summary>
		/// Captures the non-empty text between a "[" and the next "]", so "[3][12]" yields "3" and
		/// "12", while "[]" and text outside brackets yield nothing. Being static, one instance
		/// serves every call.
		/// </summary>
		static Regex _Regex = new Regex(@"\[([^\]]+)\]");

        /// <summary>Name(max=255)</summary>

        [FieldMapping("Name")]
		[ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string Name { get; set; }
        

        /// <summary>User tax classes</summary>

        [FieldMapping("UserTaxClasses")]
		[ContratDataMemberCIL("UserTaxClasses", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string UserTaxClasses { get; set; }
        

        /// <summary>User tax classes to exclude</summary>

        [FieldMapping("UserTaxClassesToExclude")]
		[ContratDataMemberCIL("UserTaxClassesToExclude", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string UserTaxClassesToExclude { get; set; }
        

        /// <summary>Product tax classes</summary>

        [FieldMapping("ProductTaxClasses")]
		[ContratDataMemberCIL("ProductTaxClasses", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string ProductTaxClasses { get; set; }
        
	      
        /// <summary>Product tax classes to exclude</summary>

        [FieldMapping("ProductTaxClassesToExclude")]
		[ContratDataMemberCIL("ProductTaxClassesToExclude", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string ProductTaxClassesToExclude { get; set; }
        

        /// <summary>Tax rates</summary>

        [FieldMapping("TaxRates")]
		[ContratDataMemberCIL("TaxRates", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string TaxRates { get; set; }
        

        /// <summary>Tax rates to exclude</summary>
        
        [FieldMapping("TaxRatesToExclude")]
		[ContratDataMemberCIL("TaxRatesToExclude", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string TaxRatesToExclude { get; set; }
        

        /// <summary>Priority</summary>

        [FieldMapping("Priority")]
		[ContratDataMemberCIL("Priority", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public short Priority { get; set; }
        

        /// <summary>External ID(max = 20)</summary>

        [FieldMapping("ExternalID")]
		[ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.Include, IgnoreCase = true )]
		public string ExternalID { get; set; }
        
		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur.
		/// </summary>
		internal DataTaxRules()
		{
		}

        internal DataTaxRules(IWSIdentity identity):base(identity)
        {
        }
        #endregion 
        /// <summary>
        /// taxRules must not be null, because its Priority is read on every call. diffName turns
        /// the Name check on, and checkTaxRates adds a count check on TaxRates. The exclusion lists
        /// and ExternalID take no part in the comparison.
        /// </summary>
        public bool IsDataDifferent(DataTaxRules taxRules, bool diffName, bool checkTaxRates)
        {

            // Name is compared with ordinal, case-sensitive string equality, so "Standard" and
            // "standard" differ.
            if (diffName == true && this.Name != taxRules.Name)
            {
                return true;
            }

            if(this.Priority != taxRules.Priority)
            {
                return true;
            }

            // Token checks run one way: each token of this rule must appear in taxRules, but
            // tokens found only in taxRules do not make the rules differ here. A blank list on
            // this side skips the check.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(this.ProductTaxClasses))
            {
                MatchCollection matchesProduct = _Regex.Matches(this.ProductTaxClasses);

                foreach(Match loopMatch in matchesProduct)
                {
                    // Each token is searched for with its brackets, so "[1]" does not match inside
                    // "[12]". A null list on the other rule differs.
                    if(taxRules.ProductTaxClasses == null || !taxRules.ProductTaxClasses.Contains("[" + loopMatch.Groups[1].Value + "]"))
                    {
                        return true;
                    }
                }
            }

            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(this.TaxRates))
            {
                MatchCollection matchesTaxRates = _Regex.Matches(this.TaxRates);

                foreach (Match loopMatch in matchesTaxRates)
                {
                    if (taxRules.TaxRates == null || !taxRules.TaxRates.Contains("[" + loopMatch.Groups[1].Value + "]"))
                    {
                        return true;
                    }
                }

                // The count check catches extra rates on the other side. For example, this
                // "[1][2]" against "[1][2][3]" passes the containment loop, then 2 against 3
                // tokens returns true. A duplicate such as "[1][1]" against "[1][2]" gives equal
                // counts and passes.
                if(checkTaxRates)
                {
                    // The null fallback keeps Regex.Matches from receiving null. That case arises
                    // when this list holds text but no bracketed tokens, so the loop above never
                    // ran.
                    MatchCollection matchesTaxRatesInput = _Regex.Matches(taxRules.TaxRates ?? string.Empty);

                    if(matchesTaxRates.Count != matchesTaxRatesInput.Count)
                    {
                        return true;
                    }
                }
                
            }

            // User tax classes get only the one-way containment test, with no count check.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(this.UserTaxClasses))
            {
                MatchCollection matchesUserTaxClasses = _Regex.Matches(this.UserTaxClasses);

                foreach (Match loopMatch in matchesUserTaxClasses)
                {
                    if (taxRules.UserTaxClasses == null || !taxRules.UserTaxClasses.Contains("[" + loopMatch.Groups[1].Value + "]"))
                    {
                        return true;
                    }
                }
            }
                   
            // Reaching here means every enabled check passed for the lists that hold text on this
            // rule.
            return false;

            
        }
    }
}
