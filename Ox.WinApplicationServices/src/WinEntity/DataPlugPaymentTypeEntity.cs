/*
 * Extends PaymentTypeEntity with a local id, a name, an external id and an external payment type
 * id and name, all as plain field-backed properties. ValnetiaID has no field of its own and
 * forwards to the inherited OxId. IsDefault is the only added property without XmlIgnore, so
 * XmlSerializer writes it under the PaymentType root.
 */
using System;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;
using Ox.WinApplicationServices.Contracts;

namespace Ox.WinApplicationServices.WinEntity
{
    [Serializable]
    [XmlRoot("PaymentType")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugPaymentTypeEntity : PaymentTypeEntity, IDataPlugPaymentTypeEntity
    {
        private string name;
        private string externalID;
        private int id;        
        private bool isDefault;
        private int? externalPaymentTypeID;
        private string externalPaymentTypeName;

        /// <summary>
        /// Id, Name, ExternalID and the external payment type pair all carry XmlIgnore and
        /// IgnoreServicePropertyInfos, so an XML round trip leaves them at their defaults.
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
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string ExternalID
        {
            get { return this.externalID; }
            set { this.externalID = value; }
        }

        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string ExternalPaymentTypeName
        {
            get { return this.externalPaymentTypeName; }
            set { this.externalPaymentTypeName = value; }
        }

        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public int? ExternalPaymentTypeID
        {
            get { return this.externalPaymentTypeID; }
            set { this.externalPaymentTypeID = value; }
        }
        /// <summary>
        /// ID of Valnetia element
        /// </summary>
        [XmlIgnore]
        public int? ValnetiaID
        {
            // Reads and writes the inherited OxId, so ValnetiaID and OxId always hold the same
            // value, and null passes through unchanged.
            get { return this.OxId; }
            set { this.OxId = value; }
        }
        /// <summary>
        /// is default payment type
        /// </summary>
        public bool IsDefault
        {
            // A false value is still written to XML, since no attribute hides this property.
            get { return this.isDefault; }
            set { this.isDefault = value; }
        }

    }
}
