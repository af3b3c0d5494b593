using System;
using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: UpdateProductPackaging
    /// Procédure d'ajout / suppression / modification des conditionnements d'un produit.
    /// </summary>
    public interface IUpdateProductPackagingStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int AccountId { get; set; }

        /// <summary>
        /// [DEBUG mode] Returns a result list - Do not use in production
        /// </summary>
        int DebugMode { get; set; }

        /// <summary>
        /// Packaging name which be will be set by defaut.
        /// </summary>
        string DefaultPackagingName { get; set; }

    	/// <summary>
    	/// List of packaging ID which are related to the specified product.
    	/// </summary>
    	string PackagingList { get; set; }

    	/// <summary>
    	/// Product identifier.
    	/// </summary>
    	int ProductId { get; set; }

    	/// <summary>
    	/// Specifies the price column which has to be updated.
    	/// </summary>
    	Int16? PriceIdx { get; set; }

    	/// <summary>
    	/// User identifier.
    	/// </summary>
    	int? UserID { get; set; }

        /// <summary>
        /// Disable the discount when the decomposition line is a product packaging.
        /// </summary>
        bool? DisableDiscount { get; set; }

        /// <summary>
        /// Default packaging price (Tax included).
        /// </summary>
        double? DefaultPackagingPrice { get; set; }
    }
}
