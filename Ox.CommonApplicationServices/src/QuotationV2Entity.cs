/*
 * Extends the base quotation with item lines and a total weight, serialized under a Quotation root
 * with the items as QuotationItems/Item. The items sit in a private list. Reads return a new
 * array, and writes pass the current items through ClearAndDispose before adding the new ones.
 * Disposal handles the items first and then reaches the base disposal, which handles the tax
 * details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("Quotation")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    [ServiceValidator(typeof(QuotationV2Validator))]
    public class QuotationV2Entity : QuotationBaseEntity, IQuotationV2Entity
    {
        private List<QuotationDetailV2Entity> quotationDetails;
        private Nullable<double> totalWeight;

        protected override void ExpliciteDispose()
        {
            try
            {
                if (quotationDetails != null)
                {
                    quotationDetails.DisposeAll();
                }
            }
            finally
            {
                // This call sits in finally, so an exception while disposing the items still lets
                // the base release its tax details and its own state.
                base.ExpliciteDispose();
            }
        }

        internal QuotationV2Entity()
        {
            quotationDetails = new List<QuotationDetailV2Entity>();
        }

        [XmlElement(IsNullable = true)]
        public Nullable<double> TotalWeight
        {
            get { return totalWeight; }
            set { totalWeight = value; }
        }

        [XmlArray("QuotationItems")]
        [XmlArrayItem("Item")]
        public QuotationDetailV2Entity[] QuotationDetails
        {
            get { return quotationDetails.ToArray(); }
            set
            {
                // Unlike the base class's tax detail setter, this one does not spare items that
                // also appear in the new array. Every current item goes through ClearAndDispose.
                quotationDetails.ClearAndDispose();
                // A null value throws here, after the old items have already been removed.
                quotationDetails.AddRange(value);
            }
        }

        #region IQuotationV2Entity Members


        /// <summary>
        /// This is a read-only interface view. It returns the same new array as the public getter,
        /// typed as the interface.
        /// </summary>
        IQuotationDetailV2Entity[] IQuotationV2Entity.QuotationDetails
        {
            get { return this.QuotationDetails; }
        }

        #endregion
    }
}
