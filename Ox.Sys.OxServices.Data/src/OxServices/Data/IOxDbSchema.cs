using System;
using IxdeNia.Sys;

namespace Ox.Sys.OxServices.Data
{
	/// <summary>
	/// Define application data base schema
	/// </summary>
	public interface IOxDbSchema : IDisposable
	{
		/// <summary>
		/// Checks whether schema of application database contains a specific table.
		/// The comparison of table names is not case-sensitive.
		/// </summary>
		/// <param name="tableName">Table name</param>
		Boolean Contains(String tableName);
		
		/// <summary>
		/// Retrieves table by specifying table name. The comparison of table names is not case-sensitive.
		/// </summary>
		IOxDbTable GetTable(String tableName);
		
		/// <summary>
		/// Return name of dataBase or schema
		/// </summary>
		String Name { get; }
		
		/// <summary>
		/// Return collection of the schema's tables
		/// </summary>
		IOxDbTable[] Tables { get; }
		
		/// <summary>
		/// Return description of schema
		/// </summary>
		String Description { get; }

		/// <summary>
		/// Command builder tied to this schema's provider, used by tables when they build commands.
		/// </summary>
		IOxProviderBuilderSqlCommand ProviderBuilderSqlCommand { get; }
	}
}
