using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: CALIB_Add_UpdateDiscountRuleUseStockID
    /// Procédure permettant de mettre à jour l'utilisation de StockID dans la recherche des remises produit.
    /// </summary>
    public interface IUpdateDiscountRuleUseStockIDStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int nAccountsID { get; set; }

    	/// <summary>
    	/// Sets if the StockID has to be used in the discount search query.
    	/// </summary>
    	bool bUseStockID { get; set; }
    }
}
