/*
 * Wraps the list of campaign tracking entities so it serializes as a CampaignTrackingArray of
 * CampaignTracking elements, and also exposes the list as an interface-typed array. The
 * constructor creates the inner list, and ExpliciteDispose disposes it and sets it to null, so
 * using the property after disposal dereferences null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	[XmlRoot("CampaignTrackingList")]
	[ServiceValidator(typeof(CampaignTrackingListValidator))]
	[Serializable()]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class CampaignTrackingListEntity : ValnetiaEntity, ICampaignTrackingListEntity
	{
		#region Members
		private ITCInterfaceList<CampaignTrackingEntity, ICampaignTrackingEntity> campaignTrackingList;
		#endregion

		#region Constructor
		internal CampaignTrackingListEntity()
		{
			campaignTrackingList = new ITCInterfaceList<CampaignTrackingEntity, ICampaignTrackingEntity>();
		}
		#endregion

		#region BaseEntity
		public void Init(string AdCampaignTrackingService)
		{
		}

		#endregion

		#region ExpliciteDispose
		protected override void ExpliciteDispose()
		{
			try
			{
				// The base disposal sits in finally, so it still runs if disposing the list
				// throws.
				campaignTrackingList.Dispose();
				campaignTrackingList = null;
			}
			finally { base.ExpliciteDispose(); }
		}		
		#endregion

		#region Properties

		[XmlArray("CampaignTrackingArray")]
		[XmlArrayItem("CampaignTracking", typeof(CampaignTrackingEntity))]
		public CampaignTrackingEntity[] CampaignTrackingList
		{
			get
			{
				return campaignTrackingList.ToArray();
			}
			set
			{
				// Setting replaces the whole content: the old items are cleared, the new ones are
				// added, and old items that are not part of the new content are disposed.
				CampaignTrackingEntity[] oldItems = campaignTrackingList.ToArray();
				campaignTrackingList.Clear(false);
				campaignTrackingList.AddRange(value);
				// With old items [A, B] and a new array [B, C], only A is disposed; B stays alive
				// because it is still held.
				foreach (CampaignTrackingEntity oldItem in oldItems)
				{
					IDisposable disposable = oldItem as IDisposable;
					if (disposable != null && (value == null || Array.IndexOf(value, oldItem) < 0))
						disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Through the interface the list is read-only; the concrete array is returned as is, since
		/// arrays convert to an array of an interface they implement.
		/// </summary>
		ICampaignTrackingEntity[] ICampaignTrackingListEntity.CampaignTrackingList
		{
			get
			{
				return CampaignTrackingList;
			}
		}


		#endregion
	}
}
