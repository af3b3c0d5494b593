/*
 * Describes one quotation line: a nullable quantity, a nullable packaging quantity, and a list of
 * bundled items that the line owns. The bundled items sit in a private list that is read out as a
 * fresh array, replaced wholesale by the setter and disposed together with the line.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using System.Collections.Generic;
    using Ox.Sys.OxServices;
    using IxdeNia.Sys.Utils;

	/// <include path='Docs/Entities/QuotationDetailEntity.xml' file='QuotationDetailEntity/ClassDesc/*'/>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("QuotationItem")]
    [global::Ox.Sys.OxServices.Entity.ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
	public class QuotationDetailEntity : QuotationDetailBaseEntity, global::Ox.CommonApplicationServices.Contracts.IQuotationDetailEntity
    {

		protected override void ExpliciteDispose()
		{
			// The try/finally makes base.ExpliciteDispose run even when disposing a bundled item
			// throws, so the base cleanup is never skipped.
			try
			{
				if (quotationDetailBundleItems != null)
				{
					quotationDetailBundleItems.DisposeAll<QuotationDetailBundledItemEntity>();
				}
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		private int? quantity;

		/// <include path='Docs/Entities/QuotationDetailEntity.xml' file='QuotationDetailEntity/Quantity/*'/>
		public int? Quantity
		{
			get { return quantity; }
			set { quantity = value; }
		}

		private readonly List<QuotationDetailBundledItemEntity> quotationDetailBundleItems;

        internal QuotationDetailEntity()
        {
        	quotationDetailBundleItems = new List<QuotationDetailBundledItemEntity>();
        }

        /// <summary>
        /// Gets or sets the quotation detail bundle items.
        /// </summary>
        /// <value>The quotation detail bundle items.</value>
        [System.Xml.Serialization.XmlArray("BundledItems")]
        [System.Xml.Serialization.XmlArrayItem("BundledItem")]
        public QuotationDetailBundledItemEntity[] QuotationDetailBundledItems
        {
            get
            {
                // ToArray returns a new copy on every read, so edits to the returned array do not
                // reach the list.
                return quotationDetailBundleItems.ToArray();
            }
            set
            {
                // The old items go through ClearAndDispose before the new ones are added. AddRange
                // throws ArgumentNullException on a null value after that has already run.
                this.quotationDetailBundleItems.ClearAndDispose<QuotationDetailBundledItemEntity>();
                this.quotationDetailBundleItems.AddRange(value);
            }
        }
        #region Non-documented members
        global::Ox.CommonApplicationServices.Contracts.IQuotationDetailBundledItemEntity[] global::Ox.CommonApplicationServices.Contracts.IQuotationDetailEntity.QuotationDetailBundledItems
        {
            // Exposes the same copied array to the contract, typed as the interface array through
            // array covariance.
            get { return this.QuotationDetailBundledItems; }
        }
	    #endregion
		private short? packagingQty;

		/// <include path='Docs/Entities/QuotationDetailEntity.xml' file='QuotationDetailEntity/PackagingQty/*'/>
		[ServicePropertyInfos(Order=30)]
		public short? PackagingQty
		{
			get { return packagingQty; }
			set { packagingQty = value; }
		}
    }
}
