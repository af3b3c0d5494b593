/*
 * Carries one product packaging flag, with its member names supplied through
 * ResourceMemberNameEntity.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using System.ComponentModel;


namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// This derives from BaseEntity rather than ValnetiaEntity and carries a single flag.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot(XMLRootName.ProductPackagingOptions)]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class ProductPackagingOptionsEntity : BaseEntity, IProductPackagingOptionsEntity
    {
        public bool UsePackagingOptionalItems { get; set; }

        /// <summary>
        /// The constructor is internal, so only code in this assembly, or in an assembly granted
        /// internal access, can create instances directly.
        /// </summary>
        internal ProductPackagingOptionsEntity()
            : base()
        {
        }
    }
}
