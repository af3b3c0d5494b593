using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.LayerBase;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Resources;
using System;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.Serialization;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
	///<Entity Name="CampaignTracking" Version="5.3.0.0" Service="CampaignTrackingService" Singleton="true">
    /// <TableInfo Name="T_CAMPAIGN_TRACK" Entity="CampaignTrackingEntity" />
    ///	<description>
    /// Command to integrate campaign tracking
    /// </description>
    /// <version>
    /// Version 5.2.0.0 - Create 14/03/2007
    /// </version>
    ///</Entity>
    
	/// <summary>
	/// Containts information about campaign tracking, the CampaignTrackingValidator class is used to validate an entity.
	/// </summary>
	[
	Serializable(),
	XmlRoot("CampaignTracking"),
	ServiceValidator(typeof(CampaignTrackingValidator)),
	TypeConverter(typeof(ExpandableObjectConverter)),
	]
	public class CampaignTrackingEntity : ValnetiaEntity, ICampaignTrackingEntity
	{
		#region Constructors

        internal CampaignTrackingEntity()
		{
			// OxId starts at 0, the value this entity uses for one that has not been stored yet.
			OxId = 0;
		}
		#endregion

        #region ITCampaignTrackingEntity member

        #region Name property

		// this field is not initialize on constructor !!!
        /// <summary>
        /// 	<para>Gets or Sets Name.</para>
        /// </summary>
		public string Name { get; set; }
        #endregion
			
        #endregion IT...Entity member
	}
}
