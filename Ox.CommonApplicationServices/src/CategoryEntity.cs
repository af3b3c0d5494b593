using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Informations Anchor.
	/// </summary>
	[Serializable]
	[XmlRoot("Category")]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class CategoryEntity : ValnetiaEntity, Ox.CommonApplicationServices.Contracts.ICategoryEntity
	{
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [SEOuseful]
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>The language.</value>
        [IgnoreServicePropertyInfos]
        public string Language
        {
            get
            {
                return m_Language;
            }
            // Language is excluded from service property infos, like ParentOxId.
            set
            {
                m_Language = value;
            }
        }

        /// <summary>
        /// Gets or sets the parent category ox id.
        /// </summary>
        /// <value>The parent category ox id.</value>
        [IgnoreServicePropertyInfos]
        public Int32? ParentOxId
        {
            get
            {
                return m_ParentOxId;
            }
            // Per the field comment, 0 means no parent category. Null is also accepted, so callers
            // should handle both 0 and null as "no parent".
            set
            {
                m_ParentOxId = value;
            }
        }

        /// <summary>
		/// Constructor
		/// </summary>
		public CategoryEntity() : base()
		{
			// A new category starts with OxId 0 until it is stored.
			this.OxId = 0;
		}

		/// <summary>
		/// Name is marked SEOuseful, so other code may treat it as text for search-engine use.
		/// </summary>
		private String m_name;

        // depends of the context in categoryFull (the majority of the case) the current language,
		// or the only language manage by the catalog
		private string m_Language;

		// 0 = no parent category
		private Int32? m_ParentOxId;
	}
}
