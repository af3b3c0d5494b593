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
    [XmlRoot("UserShippingAddress")]
    [ServiceValidator(typeof(UserShippingAddressValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class DataPlugUserAddressesEntity : UserShippingAddressEntity, IDataPlugUserAddressesEntity
	{
		private int userID;
		private int id;
        private int imported_userAddresses;
        private int updated_userAddresses;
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
        public int Updated_userAddresses
        {
            get { return this.updated_userAddresses; }
            set { this.updated_userAddresses = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Imported_userAddresses
        {
            get { return this.imported_userAddresses; }
            set { this.imported_userAddresses = value; }
        }

        #endregion
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int UserId
        {
            get { return this.userID; }
            set { this.userID = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

    }
}
