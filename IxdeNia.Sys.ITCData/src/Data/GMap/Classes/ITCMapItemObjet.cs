/*
 * Base class for mapping one class member to one SQL column. Its constructor copies the mapping
 * settings once into its own fields and derives the underlying CLR type and the DbType. Subclasses
 * only supply member access through _GetValue and _SetValue, which the public GetValue and
 * SetValue wrap with DBNull handling and error reporting. Identity rests on the text
 * "DeclaringType.FullName.MemberName", which ToString, Equals, GetHashCode and the GetIdentif
 * helpers all share.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{


	/// <summary>
	/// Description résumée de ITCMapItemObjet.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Name={Name}; SqlFieldName={SqlFieldName}; IgnoreDBNull={IgnoreDBNull};DataType={DataType}; TypeofData= {TypeofData}")]
	public abstract class ITCMapItemObjet : ITCDbDataInfos, IITCMapChamp
	{
		#region Const
		/// <summary>
		/// Placeholders for both messages: the owner map type's full name, then the SQL column
		/// name, then the member name.
		/// </summary>
		const string STR_ImpossibleReadProperty = "{0} Impossible de lire la propriétée : {1} <--> {2}";
		const string STR_MandatoryInstance = "{0} Instance doit être assignée! ( {1} <--> {2} )";
		/// <summary>
		/// Identifier pattern: the type's full name, then the member name, e.g. "Ns.Client.Nom".
		/// </summary>
		const string cst_IdentifMapItem = "{0}.{1}";
		#endregion

		readonly string sqlFieldName;
		readonly bool primaryKey;
		readonly DbType dataType;
		readonly bool ignoreDBNull;
		readonly bool browsable;
		readonly IITCMapClasse owner;
		readonly bool autoPK;
		bool isNullable;
		Type underlyingType;
		private bool segmentedKey;
        private ITCFieldDirection direction;

		#region Abstract

		/// <summary>
		/// Accès au champs seulement possible ?
		/// ReadOnly
		/// </summary>
		public abstract bool ReadOnly
		{
			get;
		}

		/// <summary>
		/// Nom mappée ?
		/// 
		/// </summary>
		public abstract string Name
		{
			get;
		}


		public abstract MemberInfo MemberInfo
		{
			get;
		}


		protected abstract void _SetValue(object instance, object valeur);
		protected abstract object _GetValue(object instance);

		public abstract IITCMapChamp MapLiaison(string ChampLiason, IITCMapClasse owner);

		#endregion

		public sealed override System.Type UnderlyingType
		{
			get
			{
				return this.underlyingType;
			}
		}


		/// <summary>
		/// Pour les types de données nullable
		/// </summary>
		public bool IsNullable
		{
			get
			{
				return this.isNullable;
			}
		}

		/// <summary>
		/// Informations de mapping de la propriétée 
		/// </summary>
		public IITCMapClasse Owner
		{
			get
			{
				return this.owner;
			}
		}


		public bool Browsable
		{
			get
			{
				return this.browsable;
			}
		}


		public sealed override string SqlFieldName
		{
			get
			{
				return this.sqlFieldName;
			}
		}


		public bool PrimaryKey
		{
			get
			{
				return this.primaryKey;
			}
		}

		public bool AutoPK
		{
			get
			{
				return this.autoPK;
			}
		}




		public sealed override DbType DataType
		{
			get
			{
				return this.dataType;
			}
		}



		public sealed override bool IgnoreDBNull
		{
			get
			{
				return this.ignoreDBNull;
			}
		}


		public ITCFieldDirection Direction
		{
			get
			{
				return this.direction;
			}
		}


		/// <summary>
		/// setter
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="valeur"></param>
		public void SetValue(object instance, object valeur)
		{
			try
			{
				// A DBNull value, as judged by DBUtils.IsDBNull, clears the member to null. When
				// IgnoreDBNull is set, the member keeps its current value instead.
				if (!DBUtils.IsDBNull(valeur))
				{
					this._SetValue(instance, valeur);
				}
				else
				{
					if (!ignoreDBNull)
					{
						this._SetValue(instance, null);
					}
				}
			}
			catch (Exception e)
			{
				// Any failure, including a null instance or a type mismatch, is rethrown as
				// ITCMapItemObjetSetValueException with the original as inner exception. The
				// message differs only on whether the instance was null.
				if (instance == null)
				{
					throw new ITCMapItemObjetSetValueException(String.Format(STR_MandatoryInstance, Owner.MapType.FullName, this.SqlFieldName, this.Name), e);
				}
				else
				{
					throw new ITCMapItemObjetSetValueException(String.Format(STR_ImpossibleReadProperty, Owner.MapType.FullName, this.SqlFieldName, this.Name), e);
				}
			}
		}


		/// <summary>
		/// getter
		/// </summary>
		/// <param name="instance"></param>
		public object GetValue(object instance)
		{

			try
			{
				// Failures are wrapped exactly as in SetValue, with the same exception type and
				// messages.
				return this._GetValue(instance);
			}
			catch (Exception e)
			{
				if (instance == null)
				{
					throw new ITCMapItemObjetSetValueException(String.Format(STR_MandatoryInstance, Owner.MapType.FullName, this.SqlFieldName, this.Name), e);
				}
				else
				{
					throw new ITCMapItemObjetSetValueException(String.Format(STR_ImpossibleReadProperty, Owner.MapType.FullName, this.SqlFieldName, this.Name), e);
				}
			}

		}


		protected ITCMapItemObjet(Type typeOfData, IITCMapClasse owner, IITCFieldMappingInfos infos
            )
		{


            this.direction = infos.Direction;
			this.sqlFieldName = infos.NomChamp;
			this.primaryKey = infos.PrimaryKey;
			this.autoPK = infos.AutoPK;
			
           

          

			// For a nullable type such as int?, underlyingType becomes int and IsNullable is true;
			// otherwise the type is kept as it is. DataType is then chosen by
			// TypeUtils.DefineDbType from that underlying type, so int and int? map to the same
			// DbType.
			this.isNullable = ReflexionUtils.IsNullable(typeOfData);
			if (this.isNullable)
			{
				this.underlyingType = ReflexionUtils.GetUnderlyingType(typeOfData);
			}
			else
			{
				this.underlyingType = typeOfData;
			}


			this.dataType = TypeUtils.DefineDbType(this.underlyingType);
			this.ignoreDBNull = infos.IgnoreDBNull;
			this.browsable = infos.Browsable;

			this.owner = owner;
             
			this.segmentedKey = infos.SegmentedKey;
		}

		#region Overide ToString et Equals

		/// <summary>
		/// Redéfinition des opérateurs par rapport à l'identifiant du MapItem
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// base.Equals is tried first. Otherwise two items match when the other is also an
			// ITCMapItemObjet and both identifiers agree under IdemString.
			if (base.Equals(obj))
			{
				return true;
			}
			else
			{
				ITCMapItemObjet option = obj as ITCMapItemObjet;
				return ((option != null) && (option.ToString().IdemString(this.ToString())));
			}

		}

		public override string ToString()
		{
			// MemberInfo.DeclaringType is used here, so a member inherited by several map classes
			// gives the same text for each of them.
			return String.Format(cst_IdentifMapItem, this.MemberInfo.DeclaringType.FullName, this.MemberInfo.Name);
		}

		public override int GetHashCode()
		{
			// Derived from ToString, the same identifier that Equals compares.
			return this.ToString().GetHashCode();
		}
		#endregion

		public static string GetIdentif(string in_MemberName, String in_TypeFullName)
		{
			// Every GetIdentif overload ends here. The Format extension fills the pattern with the
			// type name first, so ("Nom", "Ns.Client") gives "Ns.Client.Nom".
			return cst_IdentifMapItem.Format(in_TypeFullName, in_MemberName);
		}

		public static string GetIdentif(string in_MemberName, ITCMapClasse in_MapClasse)
		{
			// This overload uses the map class's MapType, whereas ToString uses the member's
			// declaring type, so the two results can differ for an inherited member.
			return ITCMapItemObjet.GetIdentif(in_MemberName, in_MapClasse.MapType);
		}

		private static string GetIdentif(PropertyInfo in_PropertyInfo)
		{
			return ITCMapItemObjet.GetIdentif((MemberInfo)in_PropertyInfo);
		}

		private static string GetIdentif(FieldInfo in_FieldInfo)
		{
			return ITCMapItemObjet.GetIdentif((MemberInfo)in_FieldInfo);
		}

		private static string GetIdentif(MemberInfo in_MemberInfo)
		{
			return ITCMapItemObjet.GetIdentif(in_MemberInfo.Name, in_MemberInfo.DeclaringType.FullName);
		}

		public static string GetIdentif(string in_MemberName, Type in_DeclareType)
		{
			return ITCMapItemObjet.GetIdentif(in_MemberName, in_DeclareType.FullName);
		}

		/// <summary>
		/// Uses the declaring type of the member, so this result matches ToString for the same item.
		/// </summary>
		public static string GetIdentif(IITCMapChamp in_MapChamp)
		{
			return in_MapChamp.ToString();
		}



        public bool SegmentedKey
        {
            get
            {
                return segmentedKey;
            }
        }
    }
}
