/*
 * Wraps an existing column mapping so it can be listed under a join. The IITCMapChamp and
 * IITCDbDataInfos members are implemented explicitly and forward to the wrapped mapping, while
 * TableName and AliasTable come from the parent table of the owning join. A join created by
 * ITCMapJointure.AddChamp frees its wrapped mapping when it is disposed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
	/// <summary>
	/// Description résumée de ITCMapJoin.
	/// </summary>
	[Serializable]
	public sealed class ITCMapJoin : ITCObject, IITCMapChampJoin
	{

		readonly IITCMapChamp mapObject = null;

		readonly IITCMapJointure owner = null;
		#region Prop


		public IITCMapChamp MapObject
		{
			get
			{
				return this.mapObject;
			}
		}

		public string TableName
		{
			get
			{
				return this.Owner.TableParent;
			}
		}

		public string AliasTable
		{
			get
			{
				return this.Owner.AliasTableParent;
			}
		}
		public IITCMapJointure Owner
		{
			get
			{
				return this.owner;
			}
		}

		#endregion

		#region IITCMapChamp Membres


		/// <summary>
		/// Informations de mapping de la propriétée 
		/// </summary>
		MemberInfo IITCMapChamp.MemberInfo
		{
			get
			{
				return this.mapObject.MemberInfo;
			}
		}

		IITCMapClasse IITCMapChamp.Owner
		{
			get
			{
				return this.mapObject.Owner;
			}
		}

		Type IITCDbDataInfos.TypeofData
		{
			get
			{
				return this.mapObject.TypeofData;
			}
		}

		bool IITCMapChamp.Browsable
		{
			get
			{
				return this.mapObject.Browsable;
			}
		}

		DbType IITCDbDataInfos.DataType
		{
			get
			{
				return this.mapObject.DataType;
			}
		}

		bool IITCDbDataInfos.IgnoreDBNull
		{
			get
			{
				return this.mapObject.IgnoreDBNull;
			}
		}

		string IITCDbDataInfos.SqlFieldName
		{
			get
			{
				return this.mapObject.SqlFieldName;
			}
		}

		string IITCMapChamp.Name
		{
			get
			{
				return this.mapObject.Name;
			}
		}

		bool IITCMapChamp.PrimaryKey
		{
			get
			{
				return this.mapObject.PrimaryKey;
			}
		}

		bool IITCMapChamp.AutoPK
		{
			get
			{
				return this.mapObject.AutoPK;
			}
		}

		/// <summary>
		/// getter
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		object IITCMapChamp.GetValue(object instance)
		{
			return mapObject.GetValue(instance);
		}

		/// <summary>
		/// setter
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="valeur"></param>
		void IITCMapChamp.SetValue(object instance, object valeur)
		{
			mapObject.SetValue(instance, valeur);
		}

		/// <summary>
		/// Forwards to the wrapped mapping, so the result is a plain mapping for the new owner and
		/// is not wrapped in a join again.
		/// </summary>
		IITCMapChamp IITCMapChamp.MapLiaison(string ChampLiaison, IITCMapClasse owner)
		{
			return this.mapObject.MapLiaison(ChampLiaison, owner);
		}
		#endregion

		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();
			// The wrapped mapping is released here, so it must not be shared with another object
			// that still needs it after this join is disposed.
			ClassUtils.FreeObject(this.mapObject);
		}

		#region Constructor 


		/// <summary>
		/// On cache le constructeur
		/// </summary>
		private ITCMapJoin()
		{
		}

		/// <summary>
		/// Both references are stored as given, with no null checks, and every forwarding member
		/// then dereferences mapObject.
		/// </summary>
		internal ITCMapJoin(IITCMapJointure Owner, IITCMapChamp mapObjet)
		{
			this.mapObject = mapObjet;
			this.owner = Owner;
		}
		#endregion


		public System.Type UnderlyingType
		{
			get
			{
                return this.mapObject.UnderlyingType;
			}
		}

        /// <summary>
        /// Unlike the other members, SegmentedKey and Direction do not forward. A joined field
        /// always reports false and Input, whatever the wrapped mapping says.
        /// </summary>
        public bool SegmentedKey
        {
            get
            {
                return false;
            }
        }

        public ITCFieldDirection Direction
        {
            get
            {
                return ITCFieldDirection.Input;;
            }
        }
    }
}
