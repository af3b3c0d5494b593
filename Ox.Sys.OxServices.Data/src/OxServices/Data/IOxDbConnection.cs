using System;
using System.Data;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data
{
	/// <summary>
	/// Define connection of application
	/// </summary>
	public interface IOxDbConnection : IDisposable
	{
		/// <summary>
		/// Return connection state.
		/// </summary>
		ConnectionState State { get; }

		/// <summary>
		/// Restricts which tables GetOxDbSchema and DbSchema load.
		/// </summary>
		String TablesFilter { get; set; }

		/// <summary>
		/// Schema read through this connection, subject to TablesFilter.
		/// </summary>
		IOxDbSchema DbSchema { get; }

		/// <summary>
		/// Creates and returns a System.Data.Common.DbCommand object associated with the current connection.
		/// </summary>
		IDbCommand CreateCommand();

		/// <summary>
		/// Returns the underlying connection
		/// </summary>
		IDbConnection DbConnection { get; }

		/// <summary>
		/// Returns the builder that has the ability to read the schema.
		/// </summary>
		IOxProviderBuilderDbSchema BuilderDbSchemaName { get; }

		/// <summary>
		/// Builds SQL commands in this connection's dialect.
		/// </summary>
		IOxProviderBuilderSqlCommand ProviderBuilderSqlCommand { get; }

		/// <summary>
		/// Return schema of appplication database of this connection
		/// </summary>
		/// <returns>Return schema of appplication database of this connection: SchemaDb</returns>
		IOxDbSchema GetOxDbSchema(String tablesFilter);

		/// <summary>
		/// Returns a schema table that describes the columns for the specificated connection
		/// </summary>
		DataTable GetSchema();

		/// <summary>
		/// Returns a schema table that describes the columns for a specified provider of connection
		/// </summary>
		DataTable GetSchema(String collectionName);

		/// <summary>
		/// Returns a schema table that describes the columns for a specified provider of connection
		/// </summary>
		DataTable GetSchema(String collectionName, String[] restrictionValues);

		/// <summary>
		/// Tries the connection and reports the outcome in the result.
		/// </summary>
		IResult TestConnection();

		/// <summary>
		/// Close and Open change State; CreateCommand relies on the underlying DbConnection.
		/// </summary>
		void Close();

		void Open();
	}
}
