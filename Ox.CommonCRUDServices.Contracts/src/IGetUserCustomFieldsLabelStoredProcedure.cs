using System;
using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: GetUserLabelCustomFields
    /// Procedure for getting user custom fields.
    /// </summary>
    public interface IGetUserCustomFieldsLabelStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int nAccountsID { get; set; }

    	/// <summary>
    	/// Custom field index.
    	/// </summary>
    	int nCustomFieldIndex { get; set; }

    	#region Output
    	/// <summary>
    	/// strResult.
    	/// Type: string.
    	/// </summary>
    	string strResult { get; set; }
		#endregion
    }
}
