using System;
using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: FindProductOptionFromWS
    /// Procédure au service Web permettant de récupérer l'identifiant d'un produit lié à un produit options en fonction des valeurs d'option.
    /// </summary>
    public interface IFindProductOptionFromWSStoredProcedure
    {
    	/// <summary>
    	/// ParentProductDesignation.
    	/// </summary>
    	int ParentID { get; set; }

    	/// <summary>
    	/// ReturnValue.
    	/// </summary>
    	int ReturnValue { get; set; }

    	#region Output
    	/// <summary>
    	/// LinkedProductID.
    	/// Type: int.
    	/// </summary>
    	int LinkedProductID { get; set; }
		#endregion
    }
}
