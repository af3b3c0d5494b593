using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: DeleteTaxRates
    /// Procédure de suppression des règles de taxes.
    /// </summary>
    public interface IDeleteTaxRulesStoredProcedure
    {
    	/// <summary>
    	/// Ox_Accounts Identifier
    	/// </summary>
    	int NAccountsId { get; set; }

    	/// <summary>
    	/// Tax rule identifier
    	/// </summary>
    	int? NTaxRuleID { get; set; }

    	#region Varia
    	/// <summary>
    	/// Retour: Must be (return in all cases)
    	/// 0 si ok
    	/// -1 En premier paramêtre la valeur transmise pour le param NTaxRulesID n'est pas valide
    	/// -2 Erreur lors de la suppression du produit
    	/// </summary>
    	int ReturnValue { get; set; }
		#endregion
    }
}
