using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: UpdateOrderValidate
    /// Procédure d'ajout/mise à jour de la validation d'une commande.
    /// </summary>
    public interface IUpdateOrderValidateStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int NAccountsId { get; set; }

    	/// <summary>
    	/// Order identifier.
    	/// </summary>
    	int NOrderID { get; set; }

    	/// <summary>
    	/// PMP transaction ID.
    	/// </summary>
    	string strPMPTransactionID { get; set; }

    	/// <summary>
    	/// Field for internal use we recommand you to not use this field.
    	/// </summary>
    	string strComment { get; set; }

    	/// <summary>
    	/// Retour: Must be (return in all cases)
    	/// 0 si ok
    	/// -1 En premier paramètre la valeur transmise pour le param NOrderID n'est pas valide
    	/// </summary>
    	int ReturnValue { get; set; }
    }
}
