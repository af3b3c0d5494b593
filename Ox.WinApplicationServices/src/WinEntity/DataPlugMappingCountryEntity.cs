/*
 * Holds a country's name and external identifier together with an integer Id, keeping each in a
 * private field behind a plain get and set. The class inherits from ValnetiaEntity and implements
 * the contract interface from the Contracts namespace. ValnetiaID exposes the inherited OxId under
 * a second name.
 */
namespace Ox.WinApplicationServices.WinEntity {
    using System;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.CommonApplicationServices;
    using System.Xml.Serialization;

    /// <summary>
    /// BusinessEntity DataPlugMappingCountry
    /// WARNING : This code was automatically generated. 
    /// Any modifications will be overwritten without notice.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("MappingCountry")]
    [System.Serializable]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugMappingCountryEntity : ValnetiaEntity, Ox.WinApplicationServices.Contracts.IDataPlugMappingCountryEntity{
        #region Fields
            /// <summary>
            /// externalID is a string, so identifiers that are not numeric are kept exactly as
            /// given, and nothing checks for duplicates or empty values.
            /// </summary>
            private string externalID;
            private int id;
            private string name;
        #endregion
        #region Properties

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

            /// <summary>
            /// Id starts at 0 and changes only when a caller sets it; it is unrelated to
            /// ValnetiaID.
            /// </summary>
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
            /// Setting ValnetiaID writes OxId and reading it returns OxId, so code may use either
            /// name for the same value.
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
