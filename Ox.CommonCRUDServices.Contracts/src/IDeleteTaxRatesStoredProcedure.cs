using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: DeleteTaxRates
    /// Procédure de suppression d'un taux de taxe.
    /// </summary>
    public interface IDeleteTaxRatesStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int NAccountsId { get; set; }

    	/// <summary>
    	/// Tax rate identifier.
    	/// </summary>
    	int? NTaxRateID { get; set; }

    	#region Varia
    	/// <summary>
    	/// Retour: Must be (return in all cases)
    	/// 0 si ok
    	/// -1 En premier paramètre la valeur transmise pour le param NTaxRateID n'est pas valide
    	/// -2 Erreur lors de la suppression du produit
    	/// </summary>
    	int ReturnValue { get; set; }
		#endregion
    }
}
