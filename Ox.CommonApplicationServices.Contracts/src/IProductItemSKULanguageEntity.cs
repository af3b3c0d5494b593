using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	/// <summary>
	/// Same fields as IProductKeyEntity but derives from IEntity instead of IValnetiaEntity.
	/// </summary>
	[XmlRoot("ProductItemSKULanguage")]
	public interface IProductItemSKULanguageEntity : IEntity
	{
		#region Accessors

		string ItemSKU { get; set; }

		string ProductLanguage { get; set; }

		#endregion
	}
}
