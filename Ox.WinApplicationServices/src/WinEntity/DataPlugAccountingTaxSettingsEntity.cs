/*
 * Stores a tax rate paired with an account as a ValnetiaEntity subclass whose properties only read
 * and write their own fields. ValnetiaID is the one member that reaches the base class, which it
 * does by forwarding to OxId.
 */
namespace Ox.WinApplicationServices.WinEntity {
    using System;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.CommonApplicationServices;
    using System.Xml.Serialization;

    /// <summary>
    /// BusinessEntity AccountingTaxSettings
    /// WARNING : This code was automatically generated. 
    /// Any modifications will be overwritten without notice.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AccountingTaxSettings")]
    [System.Serializable]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugAccountingTaxSettingsEntity : ValnetiaEntity, IDataPlugAccountingTaxSettingsEntity{
        #region Fields
            /// <summary>
            /// taxRate starts at 0.0, and the setter accepts any double, including negative values
            /// or NaN, so any range check is left to callers.
            /// </summary>
            private double taxRate;
            private int id;
            private string taxAccount;
        #endregion
        #region Properties

            /// <summary>
            /// Because this property and the others here carry XmlIgnore, an XmlSerializer round
            /// trip does not carry the rate, the account or Id.
            /// </summary>
            [IgnoreServicePropertyInfos()]
            [XmlIgnore]
            public double TaxRate
            {
                get{
                    return taxRate;
                }
                set{
                    taxRate = value;
                }
            }

            [IgnoreServicePropertyInfos()]
            [XmlIgnore]
            public string TaxAccount
            {
                get{
                    return taxAccount;
                }
                set{
                    taxAccount = value;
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
            /// <summary>
            /// A null value is stored unchanged in OxId, and ValnetiaID is not tied to Id.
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
