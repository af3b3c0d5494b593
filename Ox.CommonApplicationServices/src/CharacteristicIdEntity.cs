/*
 * Pair of nullable option type and option value ids, serialized under XML root CharacteristicID;
 * both start as null, and only this assembly can create instances.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Resources;

namespace Ox.CommonApplicationServices
{
	[XmlRoot("CharacteristicID")]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	[Serializable()]
	public class CharacteristicIdEntity : BaseEntity, ICharacteristicIdEntity
	{
		#region Constructor
		internal CharacteristicIdEntity()
		{
		}
		#endregion

		#region Properties

		public int? OptionTypeID
		{
			get;
			set;
		}

		public int? OptionValueID
		{
			get;
			set;
		}
		#endregion
	}
}
