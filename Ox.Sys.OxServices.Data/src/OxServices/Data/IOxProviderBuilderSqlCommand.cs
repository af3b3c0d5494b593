/*
 * A cloneable builder that creates SQL command objects from command text, an ADO.NET CommandType
 * and an ITCTypeRequete. It can optionally tie the command to a table name, and it exposes the SQL
 * dialect it uses.
 */
using System;
using System.Data;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

namespace Ox.Sys.OxServices.Data
{
	public interface IOxProviderBuilderSqlCommand : IDisposable, ICloneable
	{
		IOxProviderBuilderSqlCommand NewProviderBuilderSqlCommand();

		IOxDbDialectSql DbDialectSql { get; }

		IITCSQLCommande NewSqlCommand(String command, CommandType commandeType, ITCTypeRequete typeRequete);

		IITCSQLCommande NewSqlCommand(String tableName, String command, CommandType commandeType, ITCTypeRequete typeRequete);
	}
}
