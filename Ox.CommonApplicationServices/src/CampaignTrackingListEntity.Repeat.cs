using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.Serialization;
using Ox.Sys.LayerBase;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    ///<Entity Name="CampaignTracking" Version="5.2.0.0" Service="CampaignTrackingService" Singleton="true">
    /// <TableInfo Name="T_CAMPAIGN_TRACK_LIST" Entity="CampaignTrackingListEntity" />
    ///  <description> 
    /// Command to integrate campaign tracking
    /// </description>
    /// <version>
    /// Version 5.2.0.0 - Create 14/03/2007
    /// </version>
    ///</Entity>
    
	/// <summary>
    /// 	<para>---------------------------------------------------------------------</para>
    /// 	<para> Class				: CampaignTrackingListEntity</para>
    /// 	<para> Base Class			: </para>
    /// 	<para> Generation date (yyyy-MM-dd) : 2012-02-15 at 15:33</para>
    /// 	<para>---------------------------------------------------------------------</para>
	/// </summary>
	[
	Serializable(),
	XmlRoot("CampaignTrackingList"),
	ServiceValidator(typeof(CampaignTrackingListValidator)),
	TypeConverter(typeof(ExpandableObjectConverter)),
	]
	public class CampaignTrackingListEntity : ValnetiaEntity, ICampaignTrackingListEntity
	{
	}
}
