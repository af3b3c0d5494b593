using System;
using System.Data;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace Ox.Sys.OxServices.Data
{
	/// <summary>
	/// Define application data base table
	/// </summary>
	public interface IOxDbTable : IDisposable
	{
		/// <summary>
		/// Return schema of the table 
		/// </summary>
		IOxDbSchema DbSchema { get; }
		
		/// <summary>
		/// Return collection of the table's columns
		/// </summary>
		IOxDbColumn[] Columns { get; }

		/// <summary>
		/// Checks whether table contains a specific column. 
		/// The comparison of column names is not case-sensitive.
		/// </summary>
		Boolean Contains(String columnName);

		/// <summary>
		/// Retrieves column by specifying column name. The comparison of column names is not case-sensitive.
		/// </summary>
		IOxDbColumn GetColumn(String columnName);

		/// <summary>
		/// Name of the table as read from the schema.
		/// </summary>
		String TableName { get; }

		/// <summary>
		/// Columns whose provider type name matches nameType.
		/// </summary>
		IOxDbColumn[] Select(String nameType);

		/// <summary>
		/// Columns mapped to the given DbType.
		/// </summary>
		IOxDbColumn[] Select(DbType dataType);

		/// <summary>
		/// Builds a command over the whole table.
		/// </summary>
		IITCSQLCommande GetSqlCommand();

		/// <summary>
		/// Same command, restricted by the given predicate.
		/// </summary>
		IITCSQLCommande GetSqlCommand(IITCCritere predicate);
	}
}
