using System;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;
using Ox.WinApplicationServices.Contracts;

namespace Ox.WinApplicationServices.WinEntity
{
    /// <summary>
    /// Shipping type record. Only ValnetiaID and IsDefault stay in XML and service property lists;
    /// all other added fields are ignored.
    /// </summary>
    [Serializable]
    [XmlRoot("ShippingType")]
    [ServiceValidator(typeof(ShippingTypeValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugShippingTypeEntity : ShippingTypeEntity, IDataPlugShippingTypeEntity
    {
        private string externalID;
        private int id;
        /// <summary>
        /// Stored as free text with no format check.
        /// </summary>
        private string accountNumber;
        private bool isDefault;

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string AccountNumber
        {
            get { return this.accountNumber; }
            set { this.accountNumber = value; }
        }
       
        /// <summary>
        /// ID of data plug shipping type
        /// </summary>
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
        /// ID of Valnetia element
        /// </summary>
        [XmlIgnore]
        public int? ValnetiaID
        {
            get { return this.OxId; }
            set { this.OxId = value; }
        }
        /// <summary>
        /// is default shippingType
        /// </summary>
        public bool IsDefault
        {
            get { return this.isDefault; }
            set { this.isDefault = value; }
        }
       
    }
}
