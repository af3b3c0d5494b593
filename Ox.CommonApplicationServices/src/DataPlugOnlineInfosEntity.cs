/*
 * Carries an active flag and a last-use timestamp as a serializable entity, each labelled by a
 * display name read from the SR resource manager through LocalizedDisplayNameAttribute.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    /// <summary>
    /// Entité regoupant les informations sur DataPlugOnline.
    /// </summary>
    [Serializable()]
    [XmlRoot("DataPlugOnlineInfos")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DataPlugOnlineInfosEntity : BaseEntity, IDataPlugOnlineInfosEntity
    {
        [LocalizedDisplayName("Active")]
        public bool Active { get; set; }

        /// <summary>
        /// Not nullable, so an instance whose date was never set holds DateTime.MinValue.
        /// </summary>
        [LocalizedDisplayName("LastDateOfUse")]
        public DateTime LastDateOfUse { get; set; }

        public DataPlugOnlineInfosEntity()
        {
        }
    }
}
