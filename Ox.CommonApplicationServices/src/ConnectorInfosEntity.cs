namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    /// <summary>
    /// Entité regoupant les informations sur un connecteur.
    /// </summary>
    [Serializable()]
    [XmlRoot("ConnectorInfos")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ConnectorInfosEntity : BaseEntity, IConnectorInfosEntity
    {
        /// <summary>
        /// Gets or Sets the connector name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets the last date of use of this connector
        /// </summary>
        public DateTime? LastDateOfUse { get; set; }

        /// <summary>
        /// Public parameterless constructor for XML serialization; Name and LastDateOfUse stay null
        /// until set.
        /// </summary>
        public ConnectorInfosEntity()
        {
        }
    }
}
