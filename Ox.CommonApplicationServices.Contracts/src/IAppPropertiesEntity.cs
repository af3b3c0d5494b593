using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	/// <summary>
	/// Application property record; its Properties value is carried as a single string.
	/// </summary>
	public interface IAppPropertiesEntity : IEntity
	{
        #region Properties

        /// <summary>
        /// Service ApplicationPropertyID.
        /// </summary>
        int ServiceID { get; set; }

        /// <summary>
        /// Application SKU
        /// </summary>
        string AppSKU { get; set; }

        /// <summary>
        /// Language which is used for this App
        /// </summary>
        string Language { get; set; }


        /// <summary>
        /// Properties value.
        /// </summary>
        string Properties { get; set; }

        #endregion
    }
}
