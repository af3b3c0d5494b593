/*
 * Per-table change notifications: IDBEventService returns an IDataTableEvents for a table name.
 * That object raises insert, delete, update and select events. Each event carries an
 * IDataTableEventArg giving the table, the type name, the execution step, the command type and the
 * affected key, which may be an array.
 */
using System;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.Data
{
	[Serializable]
	public delegate void DataTableEventHandler(Object sender, IDataTableEventArg arg);

	public interface IDataTableEvents :
		IOxEventHandler,
		IITCEventHandler
	{
		String TableName { get; }

		event DataTableEventHandler OnInsert;
		event DataTableEventHandler OnDelete;
		event DataTableEventHandler OnUpdate;
		event DataTableEventHandler OnSelect;
	}

	[OxInternalSystemService]
	public interface IDBEventService : IOxSysService
	{
		IDataTableEvents GetService(String tableName);
	}

	public interface IDataTableEventArg : IITCMarshalByRefObject
	{
		String TableName { get; }
		String FullNameType { get; }
		StepExecuteMode Step { get; }
		ITCTypeRequete CommandType { get; }
		Boolean IsArray { get; }
		Object Key { get; }
	}
}
