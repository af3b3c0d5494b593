/*
 * Named campaign-tracking record serialized under the XML root CampaignTracking and validated by
 * CampaignTrackingValidator. The internal constructor limits creation to this assembly and starts
 * OxId at 0; Name is stored without any check.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	[XmlRoot("CampaignTracking")]
	[ServiceValidator(typeof(CampaignTrackingValidator))]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	[Serializable()]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class CampaignTrackingEntity : ValnetiaEntity, ICampaignTrackingEntity
	{
		#region Members

		private string name;

		#endregion

		#region Constructor
		internal CampaignTrackingEntity()
		{
			OxId = 0;
		}
		#endregion

		#region Properties

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}		
				
		#endregion
	}
}
