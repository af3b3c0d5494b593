using Ox.CommonApplicationServices;
using Ox.Sys.OxServices;
using System;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.WinApplicationServices.Contracts;
#if OX_LIB_GT_V11
using IxdeNia.Sys.ITCCollection.ITCGeneric;
#endif


namespace Ox.WinApplicationServices.WinEntity
{
    [Serializable]
    [XmlRoot("ProductPackaging")]
    [ServiceValidator(typeof(ProductPackagingV2Validator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugProductPackagingEntity : ProductPackagingV2Entity, IDataPlugProductPackaging
    {

        private int productId;
        private int id;
        private int userId;
        private int updated_productPackagings;
        private int imported_productPackagings;
        private bool disableDiscount;
        private string appID;

		[XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string AppID
        {
            get { return this.appID; }
            set { this.appID = value; }
        }
        #region Indicators
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Updated_productPackagings
        {
            get { return this.updated_productPackagings; }
            set { this.updated_productPackagings = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Imported_productPackagings
        {
            get { return this.imported_productPackagings; }
            set { this.imported_productPackagings = value; }
        }

        #endregion

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int ProductId
        {
            get { return this.productId; }
            set { this.productId = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }

        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int UserId
        {
            get { return this.userId; }
            set { this.userId = value; }

        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool DisableDiscount
        {
            get { return this.disableDiscount; }
            set { this.disableDiscount = value; }

        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public double? DefaultPackagingPrice { get; set; }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string DefaultPackagingName { get; set; }

    }
}
