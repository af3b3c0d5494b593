/*
 * Builds the DataTable and IDataReader load contexts. The two pairs differ only in the
 * ReferenceInstanceClassType they pass. NewArgs passes ConstructeurAvecParametre, and
 * NewArgsStaticDec passes Reference. FluxToEntityCRUD's disposal reads this tag to decide whether
 * to dispose the decorator. The public ReadDataTable and ReadDataReader in ITCPersistanceDataUtils
 * call NewArgsStaticDec.
 */
using System;
using System.Data;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    internal static class FluxToEntityCRUDHelper
    {
        #region DataTable
        public static DataTableToEntityCRUD<Dest> NewArgs<Dest>(DataTable datas, Dest destination, DTypeInfoContratCIL decorator, Object sender)
        {
            return new DataTableToEntityCRUD<Dest>(datas, destination, decorator, ReferenceInstanceClassType.ConstructeurAvecParametre, sender);
        }
        public static DataTableToEntityCRUD<Dest> NewArgsStaticDec<Dest>(DataTable datas, Dest destination, DTypeInfoContratCIL decorator, Object sender)
        {
            return new DataTableToEntityCRUD<Dest>(datas, destination, decorator, ReferenceInstanceClassType.Reference, sender);
        }
        #endregion
        #region IDataReader
        public static DataReaderToEntityCRUD<Dest> NewArgs<Dest>(IDataReader datas, Dest destination, DTypeInfoContratCIL decorator, Object sender)
        {
            return new DataReaderToEntityCRUD<Dest>(datas, destination, decorator, ReferenceInstanceClassType.ConstructeurAvecParametre, sender);
        }
        public static DataReaderToEntityCRUD<Dest> NewArgsStaticDec<Dest>(IDataReader datas, Dest destination, DTypeInfoContratCIL decorator, Object sender)
        {
            return new DataReaderToEntityCRUD<Dest>(datas, destination, decorator, ReferenceInstanceClassType.Reference, sender);
        }
        #endregion
    }
}
