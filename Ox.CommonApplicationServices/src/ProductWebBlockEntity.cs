using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Current Anchor.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot("ProductWebBlock")]
	[ServiceValidator(typeof(Ox.CommonApplicationServices.ProductWebBlockValidator))]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class ProductWebBlockEntity : ValnetiaEntity, IProductWebBlockEntity
	{
        /// <summary>
        /// Gets or sets the description web block.
        /// </summary>
        /// <value>The description web block.</value>
        public string DescriptionWebBlock
        {
            get
            {
                return m_DescriptionWebBlock;
            }
            set
            {
                m_DescriptionWebBlock = value;
            }
        }

        /// <summary>
        /// Gets or sets the long description web block.
        /// </summary>
        /// <value>The long description web block.</value>
        public string LongDescriptionWebBlock
        {
            get
            {
                return m_LongDescriptionWebBlock;
            }
            set
            {
                m_LongDescriptionWebBlock = value;
            }
        }

		/// <summary>
		/// Internal constructor, so instances come only from this assembly. OxId starts at 0 until
		/// the entity is stored.
		/// </summary>
		internal ProductWebBlockEntity()
		{
			this.OxId = 0;
		}

		/// <summary>
		/// Both web block fields stay null until set. Nothing here checks or trims their content.
		/// </summary>
		private String m_DescriptionWebBlock;
		private String m_LongDescriptionWebBlock;
	}
}
