using Ox.CommonApplicationServices;
using Ox.Sys.OxServices;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.WinApplicationServices.Contracts;
#if OX_LIB_GT_V11
using IxdeNia.Sys.ITCCollection.ITCGeneric;
#endif

namespace Ox.WinApplicationServices.WinEntity
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("Order")]
    [ServiceValidator(typeof(OrderValidator))]
    public class DataPlugOrderEntity : OrderV2Entity, IDataPlugOrderEntity
    {

        private int id;
        private string exportDocumentID;
        private DateTime? exportDate;
        private string currencyISOCode;
        private string appID;
        private string currentExportDocumentID;
        private int? currentExportDocumentTypeID;
        private string currentExportDocumentTypeName;
        private int? currentExportDocumentStatusID;
        private string currentExportDocumentStatusName;
        private DateTime? currentExportDocumentTransformationDate;



        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string CurrentExportDocumentStatusName
        {
            get { return this.currentExportDocumentStatusName; }
            set { this.currentExportDocumentStatusName = value; }
        }


        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public int? CurrentExportDocumentStatusID
        {
            get { return this.currentExportDocumentStatusID; }
            set { this.currentExportDocumentStatusID = value; }
        }


        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string CurrentExportDocumentTypeName
        {
            get { return this.currentExportDocumentTypeName; }
            set { this.currentExportDocumentTypeName = value; }
        }

        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public int? CurrentExportDocumentTypeID
        {
            get { return this.currentExportDocumentTypeID; }
            set { this.currentExportDocumentTypeID = value; }
        }

        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string CurrentExportDocumentID
        {
            get { return this.currentExportDocumentID; }
            set { this.currentExportDocumentID = value; }
        }

        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string AppID
        {
            get { return this.appID; }
            set { this.appID = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string CurrencyISOCode
        {
            get { return this.currencyISOCode; }
            set { this.currencyISOCode = value; }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExportDocumentID
        {
            get { return this.exportDocumentID; }
            set { this.exportDocumentID = value; }
        }
		/// <summary>
		/// ID of dataplug order record.
		/// </summary>
		[IgnoreServicePropertyInfos]
        [XmlIgnore]
		public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }


        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public DateTime? ExportDate 
        {
             get { return this.exportDate; }
             set { this.exportDate = value; }        
        }


        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public DateTime? CurrentExportDocumentTransformationDate 
        {
            get { return this.currentExportDocumentTransformationDate; }
            set { this.currentExportDocumentTransformationDate = value; }        
        }


    }

}
