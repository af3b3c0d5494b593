using System;
using System.Data;
namespace IxdeNia.Sys.ITCData
{
	using IxdeNia.Sys.Interfaces;
	using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
	using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
	using IxdeNia.Sys.ITCData.Utils.Classes;

	/// <summary>
	/// Lecteur de données sur des objets mappés!
	/// </summary>
	public interface IITCDataObjectReader : IDisposable, IDataReader, IDataRecord, IITCDataObjectRecord
	{
		/// <summary>
		/// Source of the rows and current record that this reader exposes through the IDataReader
		/// members.
		/// </summary>
		IITCProviderDataReaderObject ProviderDataReaderObject { get; }
	}

	/// <summary>
	/// Enregistrement courant d'un lecteur d'objets mappés!
	/// </summary>
	public interface IITCDataObjectRecord : IDataRecord
	{
		/// <summary>
		/// Selects which mapped fields of the class take part in reading.
		/// </summary>
		BindingMapClasseFlags Binding { get; }
		/// <summary>
		/// Reads by mapped field name rather than by the column ordinal used by IDataRecord.
		/// </summary>
		object GetValueByFieldName(string name);
		IITCMapClasse MapClass { get; }
		IITCProviderGetMapField ProviderMapField { get; }
		IITCProviderFieldsReader Reader { get; }
	}

	/// <summary>
	/// Fabrique de IITCProviderGetMapField!
	/// </summary>
	public interface IITCFactoryProviderGetMapField
	{
		IITCProviderGetMapField NewProvider(IITCMapClasse map, BindingMapClasseFlags binding);
	}

	/// <summary>
	/// Gestionnaire d'un driver de base de données!
	/// </summary>
	public interface IITCManagerDriver
	{
		IITCDBDialecte DBDialecte { get; }
		IITCDbErrorManager DbErrorManager { get; }
		bool DbErrorManagerIsAvailable { get; }
		IITCDriver Driver { get; }
		Exception Error { get; }
		object ErrorTag { get; }
		bool IsError { get; }
		TransactionIsolation Isolation { get; }
		bool IsOpen { get; }
		bool IsRefDriver { get; }
		string NameDriver { get; }
		bool TransactionStarted { get; }
		IDbDataParameter NewDataParameter(string nameParam, DbType dbType, object value);
		IDbDataParameter NewDataParameter(string nameParam, object value);
		IDbDataParameter NewDataParameter(string sourceColum, string nameParam, DbType dbType, ParameterDirection direction, object value);
	}

	/// <summary>
	/// Source des enregistrements d'un IITCDataObjectReader!
	/// </summary>
	public interface IITCProviderDataReaderObject : IDisposable
	{
		object CurrentRecord { get; }
		void Close();
		bool IsClosed { get; }
		bool Read();
		/// <summary>
		/// The owning reader is passed so the schema can be built from its mapping.
		/// </summary>
		DataTable GetSchemaTable(IITCDataObjectReader owner);
	}

	/// <summary>
	/// Lecture des valeurs des champs d'un enregistrement!
	/// </summary>
	public interface IITCProviderFieldsReader : IITCObject, IITCDisposable, IDisposable, IITCBaseObject, IITCSyncClasse
	{
		/// <summary>
		/// The current record is passed explicitly, so one field reader can serve several readers.
		/// </summary>
		object GetValue(IITCDataObjectRecord owner, int idx, object currentRecord);
		object GetValue(IITCDataObjectRecord owner, string name, object currentRecord);
	}

	/// <summary>
	/// Accès aux champs mappés d'une classe!
	/// </summary>
	public interface IITCProviderGetMapField : IITCObject, IITCDisposable, IDisposable, IITCBaseObject, IITCSyncClasse
	{
		int Count { get; }
		IITCMapClasse MapClass { get; }
		BindingMapClasseFlags Bingding { get; }
		IITCMapChamp[] Fields { get; }
		IITCMapChamp GetMapFieldByIdx(int idx);
		IITCMapChamp GetMapFieldByName(string name);
		/// <summary>
		/// Translates a mapped field name into the ordinal used by the index-based accessors.
		/// </summary>
		int GetOrdinal(string name);
	}
}
