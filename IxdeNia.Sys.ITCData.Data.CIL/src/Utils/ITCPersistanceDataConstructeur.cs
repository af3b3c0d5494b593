/*
 * Two sealed adapters that feed an entity of type Dest from a data source, one for IDataReader and
 * one for DataTable. Both hand every constructor argument unchanged to FluxToEntityCRUD and differ
 * only in CreateReader, which wraps the source in the matching reader type.
 */
using System;
using System.Data;
using System.Reflection.Emit;

using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.Classes;


namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    [Serializable()]
    internal sealed class DataReaderToEntityCRUD<Dest> : FluxToEntityCRUD<IDataReader, Dest>
    {
        /// <summary>
        /// Wraps the open data reader in FluxDataReader, giving the base class its reader over the
        /// source.
        /// </summary>
        protected override ReaderFluxData CreateReader(IDataReader datasSource)
        {
            return new FluxDataReader(datasSource);
        }

        public DataReaderToEntityCRUD(IDataReader datas, Dest destination, DTypeInfoContratCIL decorator, ReferenceInstanceClassType refType, object sender)
            : base(datas, destination, decorator, refType, sender)
        {            
        }        
    }

    [Serializable]
    internal sealed class DataTableToEntityCRUD<Dest> : FluxToEntityCRUD<DataTable, Dest>
    {
        /// <summary>
        /// Wraps the table in FluxDataRow, the row-based counterpart of FluxDataReader.
        /// </summary>
        protected override ReaderFluxData CreateReader(DataTable datasSource)
        {
            return new FluxDataRow(datasSource);
        }

        public DataTableToEntityCRUD(DataTable datas, Dest destination, DTypeInfoContratCIL decorator, ReferenceInstanceClassType refType, object sender)
            : base(datas, destination, decorator, refType, sender)
        {
        }
    }
}
