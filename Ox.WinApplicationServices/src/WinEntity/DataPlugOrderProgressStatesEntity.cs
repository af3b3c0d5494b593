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
    [XmlRoot("ProgressState")]
    [ServiceValidator(typeof(Ox.CommonApplicationServices.OrderProgressStateLogValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DataPlugOrderProgressStatesEntity : OrderProgressStateLogEntity, IDataPlugOrderProgressStatesEntity
    {
        private int id;
        private int imported_orderProgressState;
        private int updated_orderProgressState;
        private string appID;
        
        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string AppID
        {
            get { return this.appID; }
            set { this.appID = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Updated_orderProgressState
        {
            get { return this.updated_orderProgressState; }
            set { this.updated_orderProgressState = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Imported_orderProgressState
        {
            get { return this.imported_orderProgressState; }
            set { this.imported_orderProgressState = value; }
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
