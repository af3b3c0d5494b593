using Ox.CommonApplicationServices.Contracts;
using System;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;
using System.ComponentModel;


namespace Ox.CommonApplicationServices
{

    /// <summary>
    /// Classe de taxe
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot(XMLRootName.TaxClass)]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    [ServiceValidator(typeof(TaxClassValidator))]
    public class TaxClassEntity : ValnetiaEntity, ITaxClassEntity
    {
        /// <summary>
        /// Tax class name. The only other state is what ValnetiaEntity provides, and
        /// TaxClassValidator checks it.
        /// </summary>
        public string Name { get; set; }

        internal TaxClassEntity()
            : base()
        {
        }
    }
}
