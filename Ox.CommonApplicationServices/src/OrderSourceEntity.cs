/*
 * Pairs a source order ID and a source type ID with the start and end period inherited from the
 * base entity, and sets that period to the 24 hours before construction.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;



namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("OrderSource")]
    [ServiceValidator(typeof(OrderSourceValidator))]
    public class OrderSourceEntity : OrderPeriodEntity, IOrderSourceEntity
    {
        private string sourceOrderID;
        private byte? sourceTypeID;

        #region Code existant
        /// <summary>
        /// Source order ID
        /// </summary>
        public string SourceOrderID
        {
            get { return sourceOrderID; }
            set { sourceOrderID = value; }
        }

        /// <summary>
        /// Source type ID
        /// </summary>
        public byte? SourceTypeID
        {
            get { return sourceTypeID; }
            set { sourceTypeID = value; }
        }
        #endregion
        #region Constructors
        internal OrderSourceEntity()
            : base()
        {
            //Default is the last 24 hours
            this.EndDate = this.StartDate = DateTime.Now;
            // Both dates come from one DateTime.Now reading, in local time, so the window is
            // exactly 24 hours; built at 10:00, StartDate becomes 10:00 the day before and EndDate
            // stays 10:00 today.
            this.StartDate = this.StartDate.AddHours(-24);
        }
        #endregion
    }
}
