using System;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;

namespace Ox.WinApplicationServices.WinEntity
{
    /// <summary>
    /// Order source type record. All its own fields are left out of XML and service property lists;
    /// only ValnetiaID is seen by the service layer.
    /// </summary>
    [Serializable]
    [XmlRoot("OrderSourceType")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugOrderSourceTypeEntity : ValnetiaEntity
    {
        private string name;        
        private string externalID;
        private int id;
        private string externalName;

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalName
        {
            get { return this.externalName; }
            set { this.externalName = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string ExternalID
        {
            get { return this.externalID; }
            set { this.externalID = value; }
        }

        /// <summary>
        /// Not a separate field: reads and writes the inherited OxId, so setting either changes
        /// both. Null means no linked Valnetia element.
        /// </summary>
        [XmlIgnore]
        public int? ValnetiaID
        {
            get { return this.OxId; }
            set { this.OxId = value; }
        }
       
    }
}
