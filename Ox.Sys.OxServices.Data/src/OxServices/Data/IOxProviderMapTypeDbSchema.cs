/*
 * A mutable map from provider type names to DbType, with a settable fallback DbType and a list of
 * unsupported type names.
 */
using System;
using System.Data;

namespace Ox.Sys.OxServices.Data
{
	public interface IOxProviderMapTypeDbSchema
	{
		String[] UnSupportedDataType { get; }

		DbType DefaultDbType { get; set; }

		DbType GetDbType(String nameType);

		void AddMapType(String name, DbType dbType);

		void RemoveMapType(String name);

		Boolean ContainMap(String name);
	}
}
