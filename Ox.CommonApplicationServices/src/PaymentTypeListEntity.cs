/*
 * Serializable list of payment types, written as a PaymentTypeList root with PaymentTypeID items
 * under a PaymentTypeIDs wrapper. A private List holds the entries.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
	[System.Xml.Serialization.XmlRootAttribute("PaymentTypeList")]
	[System.Serializable]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class PaymentTypeListEntity : Ox.Sys.OxServices.Entity.ValnetiaEntity, IPaymentTypeListEntity
	{
       	private List<PaymentTypeEntity> _ItemInfo;
    	internal PaymentTypeListEntity()
        {
            _ItemInfo = new List<PaymentTypeEntity>();
        }
	
        [XmlArray("PaymentTypeIDs")]
        [XmlArrayItem("PaymentTypeID", typeof (PaymentTypeEntity))]
        public PaymentTypeEntity[] PaymentTypeList
        {
            get
            {
                // Returns a new array on each call, so changing that array does not alter the
                // list.
                return _ItemInfo.ToArray();
            }

            set
            {
                // Setting replaces the contents: existing entries are cleared and disposed first.
                // A null array then makes List.AddRange throw ArgumentNullException.
                _ItemInfo.ClearAndDispose();
                _ItemInfo.AddRange(value);
            }
        }

        IPaymentTypeEntity[] IPaymentTypeListEntity.PaymentTypeList
        {
            get
            {
                return PaymentTypeList;
            }
        }

        protected override void ExpliciteDispose()
        {
            // Entries are disposed before the base dispose runs.
            _ItemInfo.ClearAndDispose();
            base.ExpliciteDispose();
        }
    }
}
