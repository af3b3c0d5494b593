using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: MDOWS_SyncUserAddresses
    /// Permet de synchroniser la liste des adresses d'un acheteur avec celle d'un compte e-commerce.
    /// </summary>
    public interface ISyncUserAddressesStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int AccountsId { get; set; }

    	/// <summary>
    	/// List of addresses to sync.
    	/// </summary>
    	string AddrLabels { get; set; }

    	/// <summary>
    	/// User identifier.
    	/// </summary>
    	int UserId { get; set; }
    }
}
