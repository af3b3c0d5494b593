using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: MDOWS_UpdateProdQtyInStockByStockID
    /// Procédure de mise à jour du stock d'un produit pour un entrepôt spécifique.
    /// </summary>
    public interface IUpdateProductQtyInStockByStockIdStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int AccountId { get; set; }

    	/// <summary>
    	/// Product identifier.
    	/// </summary>
    	int ProductID { get; set; }

    	/// <summary>
    	/// Quantity to add to the stock.
    	/// </summary>
    	double QtyToAdd { get; set; }

    	/// <summary>
    	/// Stock identifier.
    	/// </summary>
    	int StockID { get; set; }

    }
}
