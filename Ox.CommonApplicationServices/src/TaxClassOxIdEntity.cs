using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Entity with no members of its own; everything it carries comes from ValnetiaEntity. Internal
    /// constructor.
    /// </summary>
    [Serializable]
    [XmlRoot("TaxClassOxId")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class TaxClassOxIdEntity : ValnetiaEntity, ITaxClassOxIdEntity
    {
        internal TaxClassOxIdEntity()
        {
        }
    }
}
