/*
 * Holds a remote URL for a product as a plain string. Checks on it are left to the
 * ProductRemoteURLValidator named in the attribute.
 */
namespace Ox.CommonApplicationServices
{
    using System;

	/// <include path='Docs/Entities/ProductRemoteURLEntity.xml' file='ProductRemoteURLEntity/ClassDesc/*'/>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("ProductRemoteURL")]
    [global::Ox.Sys.OxServices.ServiceValidator(typeof(ProductRemoteURLValidator))]
    [global::Ox.Sys.OxServices.Entity.ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class ProductRemoteURLEntity : Ox.Sys.OxServices.Entity.ValnetiaEntity, Contracts.IProductRemoteURLEntity
	{

		private string url;

		/// <include path='Docs/Entities/ProductRemoteURLEntity.xml' file='ProductRemoteURLEntity/Url/*'/>
		public string Url
		{
			get { return url; }
			set { url = value; }
		}

        internal ProductRemoteURLEntity()
        {
            // The constructor sets OxId to 0 explicitly, so a new instance starts with a zero id
            // instead of the base default.
            this.OxId = 0;
        }

	}
}
