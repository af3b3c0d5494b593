/*
 * The schema-reading side of a provider: a type map, a column-name check, and settable string
 * mappings for column title, name, length, type name and table name.
 */
using System;

namespace Ox.Sys.OxServices.Data
{
	public interface IOxProviderBuilderDbSchema
	{
		IOxProviderMapTypeDbSchema ProviderMapType { get; }

		Boolean ColumnNameValid(String columnName);
		
		String ColumnMap_ColumnTitle { get; set; }
		
		String ColumnMap_ColumnName { get; set; }
		
		String ColumnMap_Schema_Length { get; set; }
		
		String ColumnMap_Schema_TypeName { get; set; }

		String ColumnMap_TableName { get; set; }
	}
}
