/*
 * Maps a class field, rather than a property, to an SQL column. Reads and writes go straight
 * through the FieldInfo, and a readonly field reports ReadOnly as true.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;


namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{

	[Serializable]
	public class ITCMapField : ITCMapItemObjet
	{
		readonly FieldInfo field;

		public override Type TypeofData
		{
			get
			{
				return this.field.FieldType;
			}
		}


		public override bool ReadOnly
		{
			get
			{
				return this.field.IsInitOnly;
			}
		}


		public override string Name
		{
			get
			{
				return this.field.Name;
			}
		}



		public FieldInfo Field
		{
			get
			{
				return this.field;
			}
		}


		/// <summary>
		/// Returns a new mapping on the same FieldInfo for another owner and column name, copying
		/// every other setting. The settings object is disposed at the end of the using block,
		/// after the base constructor has copied its values into its own fields.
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

				return new ITCMapField(this.Field, owner, infos);
			}
		}


		protected override void _SetValue(object instance, object valeur)
		{
			this.field.SetValue(instance, valeur);
		}

		protected override object _GetValue(object instance)
		{
			return this.field.GetValue(instance);
		}


		internal ITCMapField(FieldInfo field, IITCMapClasse owner, IITCFieldMappingInfos infos)
			: base(field.FieldType, owner, infos)
		{
			this.field = field;
		}


		public sealed override MemberInfo MemberInfo
		{
			get
			{
				return this.field;
			}
		}

	}
}
