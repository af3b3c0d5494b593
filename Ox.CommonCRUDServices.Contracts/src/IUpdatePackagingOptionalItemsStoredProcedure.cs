using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: MDOWS_UpdateUsePackagingOptionalItems
    /// Procedure pour mettre à jour la gestion des articles optionnels de conditionnement.
    /// </summary>
    public interface IUpdatePackagingOptionalItemsStoredProcedure
    {
    	/// <summary>
    	/// Account Identifier.
    	/// </summary>
    	int AccountID { get; set; }

    	/// <summary>
    	/// Use the optional items.
    	/// </summary>
    	bool UseOptionalItems { get; set; }
    }
}
