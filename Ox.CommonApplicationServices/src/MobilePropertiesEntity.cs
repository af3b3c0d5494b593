/*
 * Holds a serialisable mobile-properties entity with a single LogoUrl string;
 * ExpandableObjectConverter lets property grids show it as an expandable object.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Entity Mobile Properties
	/// </summary>
	[Serializable]
	[XmlRoot("MobileProperties")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class MobilePropertiesEntity : BaseEntity, Contracts.IMobilePropertiesEntity
	{
		/// <summary>
		/// LogoUrl
		/// </summary>
		private string logoUrl;
		public string LogoUrl { get { return this.logoUrl; } set { this.logoUrl = value; } }

		/// <summary>
		/// The internal constructor leaves LogoUrl null.
		/// </summary>
		internal MobilePropertiesEntity()
		{
		}
	}
}
