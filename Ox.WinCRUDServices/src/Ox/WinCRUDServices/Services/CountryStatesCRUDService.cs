/*
 * Reads country-state records that match a criteria expression and returns them as
 * IDataCountryStates. Select gets a DataTable from the collection and maps each row into a new
 * DataCountryStates through the private factory. It disposes the table in a finally block before
 * the collection's using block ends.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    public class CountryStatesCRUDService : WinCRUDService
    {
        /// <summary>
        /// Row factory for ReadDataReader; its args are ignored.
        /// </summary>
        private object NewInstanceDataCILHandler(IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args)
        {
            return new DataCountryStates();
        }

        public IList<IDataCountryStates> Select(IITCCritere predicate)
        {
            using (var list = new ITCDatasItems<DataCountryStates>())
            {
                System.Data.DataTable dt = list.SelectByCritere(predicate);
                try
                {
                    var listDt = new List<IDataCountryStates>(dt.Rows.Count);
                    ITCPersistanceDataUtils.ReadDataReader<DataCountryStates>(dt.CreateDataReader(), listDt, new NewInstanceDataCILHandler(this.NewInstanceDataCILHandler));
                    return listDt;
                }
                finally {
                    dt.Dispose();
                }
            }
        }

        public CountryStatesCRUDService() {}
    }
}
