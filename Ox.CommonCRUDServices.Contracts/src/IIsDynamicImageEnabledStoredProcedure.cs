using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Stored procedure: IsDynamicImageEnabled
    /// Procédure to if the dynamic images are enabled.
    /// </summary>
    public interface IIsDynamicImageEnabledStoredProcedure
    {
    	/// <summary>
    	/// Account identifier.
    	/// </summary>
    	int AccountID { get; set; }
    }
}
