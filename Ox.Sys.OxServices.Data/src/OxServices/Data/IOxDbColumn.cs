using System;
using System.Data;
using IxdeNia.Sys;

namespace Ox.Sys.OxServices.Data
{
	/// <summary>
	/// One column of an IOxDbTable; TableName matches DbTable.TableName.
	/// </summary>
	public interface IOxDbColumn : IDisposable
	{
		/// <summary>
		/// Return table associated to this column.
		/// </summary>
		IOxDbTable DbTable { get; }

		/// <summary>
		/// Return type data of this column.
		/// </summary>
		DbType DataType { get; }

		/// <summary>
		/// Return name of this column.
		/// </summary>
		String FieldName { get; }

		/// <summary>
		/// Return alternative name of this column
		/// </summary>
		String Title { get; }

		/// <summary>
		/// Return name of table associated to this column.
		/// </summary>
		String TableName { get; }
		
		/// <summary>
		/// Return name of type data
		/// </summary>
		String TypeName { get; }

		/// <summary>
		/// Return length of this column.
		/// </summary>
		Int32 Length { get; }
	}
}
