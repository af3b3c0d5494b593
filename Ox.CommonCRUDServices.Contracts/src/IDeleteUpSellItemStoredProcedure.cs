using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: DeleteUpSellItem
    /// Procédure de suppression d'un UpSell Item.
    /// </summary>
    public interface IDeleteUpSellItemStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int AccountId { get; set; }

    	/// <summary>
    	/// Origin product identifier.
    	/// </summary>
    	int ProductId { get; set; }

    	/// <summary>
    	/// Destination product identifier.
    	/// </summary>
    	int RelatedProductId { get; set; }
    }
}
