/*
 * Describes a top-level category by name and language, serialized under a "RootCategory" root.
 * Name is marked as SEO-relevant, while Language is excluded from service property infos.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    using Contracts;
    using Sys.OxServices;
    using Sys.OxServices.Entity;

    [Serializable]
    [XmlRoot("RootCategory")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RootCategoryEntity : ValnetiaEntity, IRootCategoryEntity
    {
        string name;
        string language;

        [SEOuseful]
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        [IgnoreServicePropertyInfos]
        public string Language
        {
            get
            {
                return this.language;
            }

            set
            {
                this.language = value;
            }
        }

        public RootCategoryEntity()
        {
            // Sets the inherited OxId to 0 on every new instance, so a new category starts with
            // that ID until something assigns another.
            OxId = 0;
        }
    }
}
