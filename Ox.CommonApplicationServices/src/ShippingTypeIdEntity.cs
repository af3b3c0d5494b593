namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    /// <summary>
    /// Entité regoupant l'identifiant de la méthode de transport.
    /// </summary>
    [Serializable()]
    [XmlRoot("ShippingTypeId")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(ShippingTypeValidator))]
    public class ShippingTypeIdEntity : ValnetiaEntity, IShippingTypeIdEntity
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name of the current ShippingType.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Language in which name is expressed.
        /// </summary>
        public string LanguageISOCode { get; set; }

        #endregion
    }
}
