using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: CALIB_UpdateDiscountRuleComputeMode
    /// Procédure permettant de mettre à jour le processus de calcul des remises.
    /// </summary>
    public interface IUpdateDiscountRuleComputeModeStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int NAccountsId { get; set; }

    	/// <summary>
    	/// Statut.
    	/// 0 (default) 
    	/// 1 = False
    	/// 2 = True
    	/// </summary>
    	byte NMode { get; set; }
    }
}
