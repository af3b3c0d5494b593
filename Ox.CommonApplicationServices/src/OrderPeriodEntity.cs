/*
 * Carries the start and end dates of an order period, with the rules on them left to the
 * OrderPeriodValidator named in the attribute. The properties only read and write their backing
 * fields.
 */
namespace Ox.CommonApplicationServices
{
    using System;

	/// <include path='Docs/Entities/OrderPeriodEntity.xml' file='OrderPeriodEntity/ClassDesc/*'/>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("OrderPeriod")]
    [global::Ox.Sys.OxServices.ServiceValidator(typeof(OrderPeriodValidator))]
	public class OrderPeriodEntity : Ox.Sys.OxServices.Entity.BaseEntity, Contracts.IOrderPeriodEntity
    {
        internal OrderPeriodEntity()
        {
        }

        #region Properties

        /// <include path='Docs/Entities/OrderPeriodEntity.xml' file='OrderPeriodEntity/StartDate/*'/>
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }
                
        /// <include path='Docs/Entities/OrderPeriodEntity.xml' file='OrderPeriodEntity/EndDate/*'/>
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }        
        #endregion
		#region Members
        /// <summary>
        /// Both dates are non-nullable, so an unset period holds DateTime.MinValue in each field
        /// until it is assigned.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
		#endregion	
	}
}
