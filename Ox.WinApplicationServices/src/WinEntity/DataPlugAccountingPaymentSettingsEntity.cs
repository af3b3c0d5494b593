/*
 * Holds one pairing of a payment method with an account as a plain data object built on
 * ValnetiaEntity. Its three fields sit behind pass-through properties that do no validation, and
 * ValnetiaID forwards to the inherited OxId. No call order is needed, and any property may be set
 * or read at any time.
 */
namespace Ox.WinApplicationServices.WinEntity {
    using System;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.CommonApplicationServices;
    using System.Xml.Serialization;

    /// <summary>
    /// BusinessEntity AccountingPaymentSettings
    /// WARNING : This code was automatically generated. 
    /// Any modifications will be overwritten without notice.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AccountingPaymentSettings")]
    [System.Serializable]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugAccountingPaymentSettingsEntity : ValnetiaEntity, IDataPlugAccountingPaymentSettingsEntity{
        #region Fields
            /// <summary>
            /// Strings that are never set stay null and id stays 0, because no constructor is
            /// declared and nothing assigns defaults or rejects empty text.
            /// </summary>
            private string paymentMethod;
            private int id;
            private string paymentAccount;
        #endregion
        #region Properties

            /// <summary>
            /// XmlIgnore keeps PaymentMethod out of XmlSerializer output, as it does for every
            /// property declared in this class, though [Serializable] still covers the backing
            /// fields for formatters that serialize fields.
            /// </summary>
            [IgnoreServicePropertyInfos()]
            [XmlIgnore]
            public string PaymentMethod
            {
                get{
                    return paymentMethod;
                }
                set{
                    paymentMethod = value;
                }
            }

            [IgnoreServicePropertyInfos()]
            [XmlIgnore]
            public string PaymentAccount
            {
                get{
                    return paymentAccount;
                }
                set{
                    paymentAccount = value;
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
            /// Reads and writes go straight to OxId, so the two names always agree, while Id stays
            /// independent of both.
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
