/*
 * Extends QuotationV2Entity with a local record id, export-document details, a currency code and
 * an application id, all as plain field-backed properties with no logic. Every added property
 * carries XmlIgnore and IgnoreServicePropertyInfos, so XmlSerializer writes only the inherited
 * members under the Quotation root. ServiceValidator attaches QuotationValidator to the type, and
 * ExpandableObjectConverter lets a property grid expand an instance into its members. The added
 * fields match DataPlugOrderEntity's export fields one for one.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;

namespace Ox.WinApplicationServices.WinEntity
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot("Quotation")]
    [ServiceValidator(typeof(QuotationValidator))]
    public class DataPlugQuotationEntity : QuotationV2Entity
    {
        /// <summary>
        /// No constructor is declared, so id stays 0 and every reference and nullable field stays
        /// null until a caller assigns it.
        /// </summary>
        private int id;
        private string exportDocumentID;
        private DateTime? exportDate;
        private string currencyISOCode;
        private string appID;
        /// <summary>
        /// The current export document is held as separate id, type, status and transformation-date
        /// values. Nothing here keeps each type or status id in step with its name, so callers must
        /// set each pair together.
        /// </summary>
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
        /// ID of data plug quotation 
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Id
        {
            // Because of XmlIgnore, a quotation deserialized from XML comes back with Id 0,
            // whatever value it had when it was written.
            get { return this.id; }
            set { this.id = value; }
        }


        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public DateTime? ExportDate 
        {
             // Null means no export date has been set, which is also the value a new instance
             // starts with.
             get { return this.exportDate; }
             set { this.exportDate = value; }        
        }


        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public DateTime? CurrentExportDocumentTransformationDate 
        {
            // Like ExportDate, this stays null until assigned and is never written to XML.
            get { return this.currentExportDocumentTransformationDate; }
            set { this.currentExportDocumentTransformationDate = value; }        
        }

    }

}
