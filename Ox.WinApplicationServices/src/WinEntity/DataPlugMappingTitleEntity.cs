/*
 * Holds a title's name and external identifier with an integer Id, in the same shape as the
 * country mapping but under the MappingTitle XML root. All values live in private fields with
 * direct get and set, and ValnetiaID forwards to the inherited OxId.
 */
namespace Ox.WinApplicationServices.WinEntity {
    using System;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.CommonApplicationServices;
    using System.Xml.Serialization;

    /// <summary>
    /// BusinessEntity DataPlugMappingTitle
    /// WARNING : This code was automatically generated. 
    /// Any modifications will be overwritten without notice.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("MappingTitle")]
    [System.Serializable]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugMappingTitleEntity : ValnetiaEntity, Ox.WinApplicationServices.Contracts.IDataPlugMappingTitleEntity{
        #region Fields
            /// <summary>
            /// With no constructor declared, the strings start as null and id starts at 0.
            /// </summary>
            private string externalID;
            private int id;
            private string name;
        #endregion
        #region Properties

            /// <summary>
            /// XmlSerializer writes none of Name, Id or ExternalID, because each one carries
            /// XmlIgnore.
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
            /// No conversion happens here, so a null written through ValnetiaID stays null in OxId.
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
