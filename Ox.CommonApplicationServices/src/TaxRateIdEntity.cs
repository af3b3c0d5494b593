/*
 * Extends the tax rate OxId identifier with a name, which gives a lightweight reference to a tax
 * rate.
 */
using Ox.CommonApplicationServices.Contracts;
using System;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

using System.Xml.Serialization;
using System.ComponentModel;


namespace Ox.CommonApplicationServices
{
    /// <summary>
	/// Id simplifie de taux de taxe
	/// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot(XMLRootName.TaxRateId)]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class TaxRateIdEntity : TaxRateOxIdEntity, ITaxRateIdEntity
    {
        public string Name { get; set; }


        /// <summary>
        /// The constructor is internal, so only code in this assembly, or in an assembly granted
        /// internal access, can create instances.
        /// </summary>
        internal TaxRateIdEntity()
            : base()
        {
        }

    }
}
