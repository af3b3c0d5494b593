/*
 * Characteristic with a name, a system name, value and value code arrays, and a nullable
 * all-languages flag. The copy constructor takes every field from any ICharacteristicEntity and
 * assigns the arrays by reference, so both entities share the same array objects. SysName falls
 * back to Name whenever the stored value is blank.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Resources;

namespace Ox.CommonApplicationServices
{
	[XmlRoot("Characteristic")]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	[Serializable()]
	public class CharacteristicEntity : BaseEntity, ICharacteristicEntity
	{
		#region Members
		private string sysName;

		private bool? supportAllLanguages;
		#endregion

		#region Constructor
		internal CharacteristicEntity()
		{
		}
		internal CharacteristicEntity(ICharacteristicEntity characteristicEntity) 
		{
			Name = characteristicEntity.Name;
			// Reads through the source's SysName getter, so when the source is a
			// CharacteristicEntity, a blank system name arrives already replaced by the source's
			// Name and is stored explicitly.
			sysName = characteristicEntity.SysName;
			Values = characteristicEntity.Values;
			ValueCodes = characteristicEntity.ValueCodes;
			supportAllLanguages = characteristicEntity.SupportAllLanguages;
		}
		#endregion

		#region Properties
		public bool? SupportAllLanguages
		{
			get
			{
				return supportAllLanguages;
			}
			set
			{
				supportAllLanguages = value;
			}
		}

		public string Name
		{
			get;
			set;
		}

		public string SysName
		{
			get
			{
				// With sysName " " and Name "Color", the getter returns "Color".
				if (STRUtils.IsNullOrEmptyOrWhiteSpace(sysName))
					return Name;
				return sysName;
			}
			set
			{
				sysName = value;
			}
		}

		public string[] Values
		{
			get;
			set;
		}

		public string[] ValueCodes
		{
			get;
			set;
		}



		
		#endregion
	}
}
