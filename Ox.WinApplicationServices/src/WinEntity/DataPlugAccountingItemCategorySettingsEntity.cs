namespace Ox.WinApplicationServices.WinEntity {
    using System;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.CommonApplicationServices;
    using System.Xml.Serialization;

    /// <summary>
    /// BusinessEntity AccountingItemCategorySettings
    /// WARNING : This code was automatically generated. 
    /// Any modifications will be overwritten without notice.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("AccountingItemCategorySettings")]
    [System.Serializable]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugAccountingItemCategorySettingsEntity : ValnetiaEntity, IDataPlugAccountingItemCategorySettingsEntity{
        #region Fields
            /// <summary>
            /// Each record links one item category to the accounting account it posts to. Both
            /// strings start null, and no check here rejects an empty or duplicate category.
            /// </summary>
            private string itemCategory;
            private int id;
            private string itemCategoryAccount;
        #endregion
        #region Properties

            /// <summary>
            /// Every property carries XmlIgnore, so XmlSerializer writes only the root element and
            /// members inherited from ValnetiaEntity, not these values.
            /// </summary>
            [IgnoreServicePropertyInfos()]
            [XmlIgnore]
            public string ItemCategory
            {
                get{
                    return itemCategory;
                }
                set{
                    itemCategory = value;
                }
            }

            [IgnoreServicePropertyInfos()]
            [XmlIgnore]
            public string ItemCategoryAccount
            {
                get{
                    return itemCategoryAccount;
                }
                set{
                    itemCategoryAccount = value;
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
            /// ValnetiaID passes straight through to the inherited OxId, so setting either one
            /// changes the other. Null means no OxId is set. Id is a separate field and is never
            /// synchronised with it.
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
