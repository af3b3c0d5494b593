using System;



using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;

namespace IxdeNia.Sys.ITCData
{
	/// <summary>
	///  Représente la structure d'un enregistrement.
	/// </summary>
	[Serializable]
	public abstract class ITCDataObjectRecord : ITCObject, System.Data.IDataRecord, IITCDataObjectRecord
	{


		private IITCMapClasse mapClass;
		private IITCProviderFieldsReader reader;
		private IITCProviderGetMapField providerMapField;


		#region Abstract
		public abstract object CurrentRecord{get;}
		#endregion


		#region Constructor


		/// <summary>
		/// Binds all mapped fields by default.
		/// </summary>
		public ITCDataObjectRecord(IITCProviderFieldsReader reader,   IITCMapClasse map)
			: this ( reader ,  BindingMapClasseFlags.All, map)
		{
		}


		public ITCDataObjectRecord(IITCProviderFieldsReader reader,  BindingMapClasseFlags binding,  IITCMapClasse map)
		{

			if ( reader == null)
			{
				throw new ITCArgNullException("reader");
			}

			// The factory is only needed to build the field provider in Init, so it is disposed
			// right after.
			using ( ITCFactoryProviderGetMapField factoryProviderMapField = new ITCFactoryProviderGetMapField())
			{
				Init ( reader, binding, factoryProviderMapField, map);
			}
		}


		/// <summary>
		/// Unlike the other constructors, the caller supplies the factory, and it is not disposed
		/// here.
		/// </summary>
		public ITCDataObjectRecord(IITCProviderFieldsReader reader, BindingMapClasseFlags binding, IITCFactoryProviderGetMapField factoryProviderMapField, IITCMapClasse map)
		{
			if (reader == null)
			{
				throw new ITCArgNullException("reader");
			}

			if (factoryProviderMapField == null)
			{
				throw new ITCArgNullException("factoryProviderMapField");
			}

			Init(reader, binding, factoryProviderMapField, map);
		}




		#endregion


		/// <summary>
		/// Accesseur sur les objets du provider;
		/// </summary>
		public IITCProviderFieldsReader Reader
		{
			get
			{
				return this.reader;
			}

		}

		/// <summary>
		/// Les champs actives sur ce provider.
		/// </summary>
		public IITCProviderGetMapField ProviderMapField
		{
			get
			{
				return this.providerMapField;
			}

		}

		/// <summary>
		/// Fills the array one slot per index from zero, up to its length or FieldCount, whichever
		/// is smaller, and returns the number of values copied.
		/// </summary>
		public int GetValues(object[] values)
		{
			int _resAssign = 0;

			foreach (object _item in values)
			{

				if (_resAssign >= this.FieldCount)
				{
					break;
				}
				values[_resAssign] = this.reader.GetValue(this, _resAssign, this.CurrentRecord);
				_resAssign++;

			}

			return _resAssign;
		}

		public Guid GetGuid(int i)
		{
			throw new ITCNotImplementedException();
		}

		public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
		{
			throw new ITCNotImplementedException();

		}


		public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
		{
			throw new ITCNotImplementedException();

		}


		public System.Data.IDataReader GetData(int i)
		{
			throw new ITCNotImplementedException();

		}

		public BindingMapClasseFlags Binding
		{
			get
			{
				return this.providerMapField.Bingding;
			}
		}

		public IITCMapClasse MapClass
		{
			get
			{
				return this.mapClass;
			}
		}

		public int FieldCount
		{
			get
			{
				return providerMapField.Count;
			}

		}



		/// <summary>
		/// The typed getters only unbox; the stored value must already be of the exact type, or the
		/// cast throws InvalidCastException (for example an Int32 value read with GetInt64).
		/// </summary>
		public bool GetBoolean(int i)
		{
			return (bool)this.GetValue(i);
		}

		public byte GetByte(int i)
		{
			return (byte)this.GetValue(i);
		}

		public char GetChar(int i)
		{
			return (char)this.GetValue(i);
		}

		/// <summary>
		/// Reports the CLR type name of the mapped field, such as "Int32", not a database type
		/// name.
		/// </summary>
		public string GetDataTypeName(int i)
		{
			Type _tmp;
			_tmp = this.GetFieldType(i);
			return _tmp.Name;
		}

		public DateTime GetDateTime(int i)
		{
			return (DateTime)this.GetValue(i);
		}

		public decimal GetDecimal(int i)
		{
			return (decimal)this.GetValue(i);
		}

		public double GetDouble(int i)
		{
			return (double)this.GetValue(i);
		}

		public Type GetFieldType(int i)
		{

			return this.providerMapField.GetMapFieldByIdx(i).TypeofData;
		}

		public float GetFloat(int i)
		{
			return (float)this.GetValue(i);
		}

		public Int16 GetInt16(int i)
		{
			return (Int16)this.GetValue(i);
		}

		public Int32 GetInt32(int i)
		{
			return (Int32)this.GetValue(i);
		}

		public Int64 GetInt64(int i)
		{
			return (Int64)this.GetValue(i);
		}

		public string GetName(int i)
		{
			return this.providerMapField.GetMapFieldByIdx(i).Name;
		}

		public int GetOrdinal(string name)
		{
			return this.providerMapField.GetOrdinal(name);
		}

		public string GetString(int i)
		{
			return (string)this.GetValue(i);
		}

		public object GetValueByFieldName(string name)
		{
			return this.reader.GetValue(this, name, this.CurrentRecord);

		}


		public object GetValue(int i)
		{
			return this.reader.GetValue(this, i, this.CurrentRecord);
		}


		/// <param name="i">L'index du champ</param>
		public bool IsDBNull(int i)
		{
			// C'est la partie faible du framework pour gérer les valeurs nulles.
			// DBNull.Value est un champ std de la bd conceptuelle ITC
			// mais ne correspond pas forcement à celui de la base de données.
			// On gère donc l'interprétation ici en le renvoyant à la couche inf.

			return DBUtils.IsDBNull(this[i]);
		}


		/// <summary>
		/// Accesseur sur les champs de l'enregistrement.
		/// </summary>
		/// <param name="name">Le nom du champ [case have Insensitivity]</param>
		public object this[string name]
		{
			get
			{
				return this.reader.GetValue(this, name, this.CurrentRecord);
			}
		}

		/// <summary>
		/// Accesseur sur les champs de l'enregistrement.
		/// </summary>
		/// <param name="i">L'index du champ</param>
		public object this[int i]
		{
			get
			{
				return this.GetValue(i);
			}
		}

		/// <summary>
		/// The field list is taken from the map once, here; the binding chosen at construction
		/// fixes FieldCount and the field order for this record's lifetime.
		/// </summary>
		private void Init( IITCProviderFieldsReader reader, BindingMapClasseFlags binding,  IITCFactoryProviderGetMapField factoryProviderMapField, IITCMapClasse map)
		{
			this.reader = reader;
			this.providerMapField = factoryProviderMapField.NewProvider ( map, binding);
			this.mapClass = map;
		}






	}
}
