using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.DataClasses;
using IxdeNia.Sys.ITCData.Data.Translator;
using IxdeNia.Sys.ITCData.Data.Translator.Interfaces;
using Ox.Sys.StoredProcedures;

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
