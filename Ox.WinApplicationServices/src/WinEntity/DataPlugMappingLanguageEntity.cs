namespace Ox.WinApplicationServices.WinEntity {
    using System;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.CommonApplicationServices;
    using System.Xml.Serialization;

    /// <summary>
    /// BusinessEntity DataPlugMappingLanguage
    /// WARNING : This code was automatically generated. 
    /// Any modifications will be overwritten without notice.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("MappingLanguage")]
    [System.Serializable]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugMappingLanguageEntity : ValnetiaEntity, Ox.WinApplicationServices.Contracts.IDataPlugMappingLanguageEntity{
        #region Fields
            /// <summary>
            /// This maps a language name to an external identifier. No format is enforced for
            /// either string, and null or repeated values are accepted.
            /// </summary>
            private string externalID;
            private int id;
            private string name;
        #endregion
        #region Properties

            /// <summary>
            /// XmlIgnore keeps this property and the other properties declared here out of
            /// XmlSerializer output. Only members from ValnetiaEntity can appear under the
            /// MappingLanguage root.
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
            /// This wraps the inherited OxId without keeping a copy, so both always agree. Null
            /// means no OxId. Id is a separate int that is not kept in step with it.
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
