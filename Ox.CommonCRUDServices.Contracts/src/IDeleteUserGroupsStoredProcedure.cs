using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: DeleteUserGroups
    /// Procédure de suppression de groupe d'utilisateur.
    /// </summary>
    public interface IDeleteUserGroupsStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int NAccountsId { get; set; }

    	/// <summary>
    	/// User group identifier.
    	/// </summary>
    	int? NUserGroupID { get; set; }

    	#region Varia
    	/// <summary>
    	/// Retour: Must be (return in all cases)
    	/// 0 si ok
    	/// -1 En premier paramètre la valeur transmise pour le param NUserGroupID n'est pas valide
    	/// -2 Erreur lors de la suppression du groupe
    	/// </summary>
    	int ReturnValue { get; set; }
		#endregion
    }
}
