/*
 * A cloneable SQL dialect that formats table and column names for use in queries.
 */
using System;

namespace Ox.Sys.OxServices.Data
{
	public interface IOxDbDialectSql : IDisposable, ICloneable
	{
		String FormatFromTo(String tableName);
		String FormatColumnName(String columName);
		IOxDbDialectSql NewDbDialectSql();
	}
}
