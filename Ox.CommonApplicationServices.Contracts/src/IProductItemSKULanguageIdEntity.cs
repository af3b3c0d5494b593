/*
 * Carries an ItemSKU and ProductLanguage pair under the XML root ProductItemSKULanguageIdEntity.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	/// <summary>
	/// Like IProductItemSKULanguageEntity, but derives from IValnetiaEntity.
	/// </summary>
	[XmlRoot("ProductItemSKULanguageIdEntity")]
	public interface IProductItemSKULanguageIdEntity : IValnetiaEntity
	{
		#region Accessors

		/// <summary>
		/// A plain string with no length or format rule in this contract.
		/// </summary>
		string ItemSKU { get; set; }

		string ProductLanguage { get; set; }

		#endregion
	}
}
