namespace Ox.WinApplicationServices.WinEntity {
    using System;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.CommonApplicationServices;
    using System.Xml.Serialization;

    /// <summary>
    /// BusinessEntity DataPlugMappingPaymentMethod
    /// WARNING : This code was automatically generated. 
    /// Any modifications will be overwritten without notice.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("MappingPaymentMethod")]
    [System.Serializable]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugMappingPaymentMethodEntity : ValnetiaEntity, IDataPlugMappingPaymentMethodEntity{
        #region Fields
            /// <summary>
            /// This maps a payment method name to an external identifier. Both strings are stored
            /// unchanged and may be null. Nothing here stops two names from sharing one ExternalID.
            /// </summary>
            private string externalID;
            private int id;
            private string name;
        #endregion
        #region Properties

            /// <summary>
            /// XmlIgnore removes Name, Id and ExternalID from XmlSerializer output, so only
            /// inherited members are written.
            /// </summary>
            [IgnoreServicePropertyInfos()]
            [XmlIgnore]
            public string Name
            {
                get{
                    return name;
                }
                set{
                    name = value;
                }
            }

            [IgnoreServicePropertyInfos()]
            [XmlIgnore]
            public int Id
            {
                get{
                    return id;
                }
                set{
                    id = value;
                }
            }

            [IgnoreServicePropertyInfos()]
            [XmlIgnore]
            public string ExternalID
            {
                get{
                    return externalID;
                }
                set{
                    externalID = value;
                }
            }
            /// <summary>
            /// ValnetiaID and the inherited OxId are the same value seen through two names. Null
            /// means unset. This is distinct from the Id field, which starts at 0.
            /// </summary>
            [XmlIgnore()]
            public int? ValnetiaID {
		get {
		    return this.OxId;
		}
		set {
		    this.OxId = value;
		}
            }
        #endregion

    }
}
