/*
 * Base for providers that walk records one at a time. Subclasses supply reading, closing and the
 * current record, while the schema is built here from the owner's mapping.
 */
using System;
using System.Data;

using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;


namespace IxdeNia.Sys.ITCData {

    public abstract class ITCAbstractProviderDRO : ITCObject, IITCProviderDataReaderObject, IDisposable {

#region Implement IITCProviderDataObject
        public abstract object CurrentRecord { get;  }
#endregion

		#region Implement IITCProviderDataReaderObject
		public abstract void Close();
		public abstract bool IsClosed {	get;	}
		public abstract bool Read();
		#endregion
		#region Implement IITCDataObjectReader
		public DataTable GetSchemaTable( IITCDataObjectReader owner)
		{
			// An empty temporary table receives the active mapped fields as columns and the
			// primary keys, and a DataTableReader over it yields the standard schema table.
			using (DataTable _DtTmp = new DataTable( owner.MapClass.TableName))
			{
				ITCDataTableUtils.DoAddCol( _DtTmp, owner.ProviderMapField.Fields);
				ITCDataTableUtils.DoSetPrimaryKey( _DtTmp, owner.MapClass.PrimaryKeys);
				using (DataTableReader _dr = new DataTableReader( _DtTmp))
				{
					return _dr.GetSchemaTable();
				}
			}
		}
		#endregion

    }

}
