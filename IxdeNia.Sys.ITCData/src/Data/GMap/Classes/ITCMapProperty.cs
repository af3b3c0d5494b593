/*
 * Maps a class property to an SQL column. Values are read and written through the PropertyInfo
 * with no index arguments, and ReadOnly is true when the property has no setter.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;


namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
	[Serializable]
	public class ITCMapProperty : ITCMapItemObjet
	{
		readonly PropertyInfo property;

		public override Type TypeofData
		{
			get
			{
				return this.property.PropertyType;
			}
		}


		public override bool ReadOnly
		{
			get
			{
				return !this.property.CanWrite;
			}
		}


		public override string Name
		{
			get
			{
				return this.property.Name;
			}
		}



		public PropertyInfo Property
		{
			get
			{
				return this.property;
			}
		}


		internal ITCMapProperty(PropertyInfo property, IITCMapClasse owner, IITCFieldMappingInfos infos)
			: base(property.PropertyType, owner, infos)
		{
			this.property = property;
		}


		protected override void _SetValue(object instance, object valeur)
		{

			// Passing null as the index supports only non-indexed properties.
			this.property.SetValue(instance, valeur,null);		
		}

		protected override object _GetValue(object instance)
		{
			return this.property.GetValue(instance, null);
		}

		/// <summary>
		/// Returns a mapping on the same property for another owner and column name, copying the
		/// other settings. The base constructor copies them into its own fields before the using
		/// block disposes the settings object.
		/// </summary>
		public override IITCMapChamp MapLiaison(string ChampLiason, IITCMapClasse owner)
		{
			using (ITCFieldMappingInfos infos = new ITCFieldMappingInfos())
			{
				infos.AutoPK = this.AutoPK;
				infos.Browsable = this.Browsable;
                infos.Direction = this.Direction;
				infos.IgnoreDBNull = this.IgnoreDBNull;
				infos.NomChamp = ChampLiason;
				infos.SegmentedKey = this.SegmentedKey;
				infos.PrimaryKey = this.PrimaryKey;

				return new ITCMapProperty(this.Property, owner, infos);
			}
		}


		public sealed override MemberInfo MemberInfo
		{
			get
			{
				return this.property;
			}
		}



	}
}
