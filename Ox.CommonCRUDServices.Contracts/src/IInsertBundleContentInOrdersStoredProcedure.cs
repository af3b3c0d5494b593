using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: InsertBundleContentInOrders
    /// Procédure permettant l'insertion des décompositions de produits groupés dans un détail de commande.
    /// </summary>
    public interface IInsertBundleContentInOrdersStoredProcedure
    {
    	/// <summary>
    	/// AccountsId.
    	/// </summary>
    	int AccountsId { get; set; }

    	/// <summary>
    	/// BundleProductID.
    	/// </summary>
    	int BundleProductID { get; set; }

    	/// <summary>
    	/// BundleQuantity.
    	/// </summary>
    	int BundleQuantity { get; set; }

    	/// <summary>
    	/// LangID.
    	/// </summary>
    	int LangID { get; set; }

    	/// <summary>
    	/// Offered.
    	/// </summary>
    	byte Offered { get; set; }

    	/// <summary>
    	/// OrderID.
    	/// </summary>
    	int OrderID { get; set; }

    	/// <summary>
    	/// OrdersDetailID.
    	/// </summary>
    	int OrdersDetailID { get; set; }
    }
}
