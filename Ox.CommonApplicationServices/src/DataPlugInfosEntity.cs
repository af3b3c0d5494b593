namespace Ox.CommonApplicationServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices.Entity;

    /// <summary>
    /// A display name that is resolved from resources on each read, so the current UI culture is
    /// used every time.
    /// </summary>
    internal class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Initializes a new instance of the LocalizedDisplayNameAttribute class.
        /// </summary>
        /// <param name="resourceName"></param>
        public LocalizedDisplayNameAttribute(string resourceName) :
            base()
        {
            // Only the key is stored; the text is looked up later.
            this.resourceName = resourceName;
        }

        private readonly string resourceName;

        public override string DisplayName
        {
            get
            {
                // Gives null when the key is missing from the resources.
                return Ox.CommonApplicationServices.Resources.SR.ResourceManager.GetString(this.resourceName);
            }
        }
    }

    /// <summary>
    /// Entité regoupant les informations sur DataPlug
    /// </summary>
    [Serializable()]
    [XmlRoot("DataPlugInfos")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DataPlugInfosEntity : BaseEntity, IDataPlugInfosEntity
    {
        /// <summary>
        /// Gets or Sets the MachineSerialNumber
        /// </summary>
        [LocalizedDisplayName("MachineSerialNumber")]
        public string MachineSerialNumber { get; set; }

        /// <summary>
        /// Gets or Sets the DataBaseFolder
        /// </summary>
        [LocalizedDisplayName("DataPlugDataBaseFolder")]
        public string DataBaseFolder { get; set; }

        /// <summary>
        /// Gets or Sets the version
        /// </summary>
        [LocalizedDisplayName("DataPlugVersion")]
        public string Version { get; set; }

        /// <summary>
        /// Gets or Sets the LastDateOfUse
        /// </summary>
        [LocalizedDisplayName("LastDateOfUse")]
        public DateTime LastDateOfUse { get; set; }
                
        /// <summary>
        /// Gets or Sets the quickconnect mode
        /// </summary>
        [LocalizedDisplayName("QuickConnectMode")]
        public int QuickConnectMode { get; set; }

        /// <summary>
        /// Gets or Sets the user count
        /// </summary>
        [LocalizedDisplayName("UserCount")]
        public int Users { get; set; }

        /// <summary>
        /// Gets or Sets the Products count
        /// </summary>
        [LocalizedDisplayName("ProductCount")]
        public int Products { get; set; }

        /// <summary>
        /// Gets or Sets the Images count
        /// </summary>
        [LocalizedDisplayName("ImageCount")]
        public int Images { get; set; }

        /// <summary>
        /// Gets or Sets the DiscountRules count
        /// </summary>
        [LocalizedDisplayName("DiscountRuleCount")]
        public int DiscountRules { get; set; }

        /// <summary>
        /// Gets or Sets the ProductPackaging count
        /// </summary>
        [LocalizedDisplayName("ProductPackagingCount")]
        public int ProductPackaging { get; set; }

        /// <summary>
        /// Gets or Sets the Orders count
        /// </summary>
        [LocalizedDisplayName("OrderCount")]
        public int Orders { get; set; }

        /// <summary>
        /// Gets or Sets the Quotations count
        /// </summary>
        [LocalizedDisplayName("QuotationCount")]
        public int Quotations { get; set; }

        /// <summary>
        /// Gets or Sets the OrderProressState count
        /// </summary>
        [LocalizedDisplayName("OrderProressStateCount")]
        public int OrderProressStates { get; set; }

        /// <summary>
        /// Gets or Sets the ShippingAddress count
        /// </summary>
        [LocalizedDisplayName("ShippingAddressCount")]
        public int ShippingAddresses { get; set; }

        /// <summary>
        /// Hidden from the property grid, and nothing in this class reads it.
        /// </summary>
        [Browsable(false)]
        public bool CopyCurrentInfosToOld { get; set; }

        public DataPlugInfosEntity()
        {
            // The connector list always exists, so Connectors and ConnectorList never have to
            // check for null.
            this._ConnectorList = new List<ConnectorInfosEntity>();
        }

        /// <summary>
        /// Gets or sets string that indicate the name of the connectors used .
        /// if ConnectorList isn't empty it contain all the names separated with comma else it return the _Connector
        /// </summary>
        [LocalizedDisplayName("ConnectorList")]
        public string Connectors
        {
            // Builds the text from the list on every read and overwrites the stored field, so a
            // value given to the setter is never returned. With connectors "A" and "B" it gives
            // "A, B"; with an empty list it gives null.
            get
            {
                _Connectors = null;
                foreach (var _Product in _ConnectorList)
                {
                    // A separator goes in only once some text has been built, so it never appears
                    // in front.
                    if ((!STRUtils.IsNullOrEmptyOrWhiteSpace(_Connectors)) && (_Connectors.Length > 0))
                        _Connectors += ", ";
                    _Connectors += _Product.Name;
                }
                return _Connectors;
            }
            // The setter only stores the value; the next read rebuilds the field from the list.
            set { _Connectors = value; }
        }

        /// <summary>
        /// List containing the ConnectorInfos
        /// </summary>
        private List<ConnectorInfosEntity> _ConnectorList;
        private string _Connectors;
        /// <summary>
        /// Hands the copied array to the contract interface.
        /// </summary>
        IConnectorInfosEntity[] IDataPlugInfosEntity.ConnectorList
        {
            get
            {
                return this.ConnectorList;
            }
        }

        [Browsable(false)]
        [XmlElement("ConnectorInfos")]
        [LocalizedDisplayName("ConnectorList")]
        public ConnectorInfosEntity[] ConnectorList
        {
            // A null array is ignored, so the list is kept; otherwise the current connectors are
            // disposed before the new ones are added.
            set
            {
                if (value != null)
                {
                    this._ConnectorList.ClearAndDispose();
                    this._ConnectorList.AddRange(value);
                }
            }
            // Returns a copy of the list.
            get { return this._ConnectorList.ToArray(); }
        }
        public void AddConnectorInfos(IConnectorInfosEntity connectorInfosEntity)
        {
            // The cast throws for any implementation other than ConnectorInfosEntity.
            this._ConnectorList.Add((ConnectorInfosEntity)connectorInfosEntity);
        }
    }
}
