using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: UpdateBundleProduct
    /// Procédure d'ajout / suppression / modification d'un produit groupé.
    /// </summary>
    public interface IUpdateBundleProductStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int AccountId { get; set; }

    	/// <summary>
    	/// List of identifier and quantity wich have to be related to product.
    	/// </summary>
    	string BundleProductList { get; set; }

    	/// <summary>
    	/// Specify if the paramater BundleProductList is mandatory.
    	/// </summary>
    	int CheckRequired { get; }

    	/// <summary>
    	/// Product identifier.
    	/// </summary>
    	int ProductId { get; set; }

        /// <summary>
        /// [DEBUG mode] Returns a result list - Do not use in production
        /// </summary>
        int DebugMode { get; set; }
    }
}
