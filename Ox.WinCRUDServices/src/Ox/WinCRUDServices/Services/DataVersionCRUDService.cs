/*
 * Persists DataVersion records. Add, Update and Delete each cast the incoming interface to the
 * concrete DataVersion with CastAndCheckInstance, run one ITCOMQuery call and wrap the record's Id
 * in a DataResultService. Select loads all matching rows into a DataTable and builds a DataVersion
 * for each row through the parameterless row factory. Count asks SQLMapBuilder for a total with
 * the same null criterion. The class declares no fields, and each method creates and disposes its
 * own query objects.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    public class DataVersionCRUDService : WinCRUDService
    {
        /// <summary>
        /// Row factory passed to ReadDataReader in Select; it returns a new, empty DataVersion on
        /// each call.
        /// </summary>
        object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataVersion();
        }

        /// <summary>
        /// Ajouter un nouveau DataVersion
        /// Id sera mis à jour
        /// </summary>
        /// <param name="DataVersion"></param>
        public IDataResult<int> Add(IDataVersion DataVersion)
        {
            // The query is created before the try, so the finally can dispose it even when the
            // cast or the insert throws.
            ITCOMQuery<DataVersion> iTCOMQuery = new ITCOMQuery<DataVersion>();
            try
            {
                DataVersion dataVersion = CastAndCheckInstance<DataVersion, IDataVersion>(DataVersion);
                iTCOMQuery.Insert(dataVersion);
                // Id is read only after Insert returns, so the caller receives any value that the
                // insert assigned.
                return new DataResultService<int>(dataVersion.Id);
            }
            finally
            {
                iTCOMQuery.Dispose();
            }
        }

        public IDataResult<int> Update(IDataVersion DataVersion)
        {
            ITCOMQuery<DataVersion> iTCOMQuery = new ITCOMQuery<DataVersion>();
            try
            {
                DataVersion dataVersion = CastAndCheckInstance<DataVersion, IDataVersion>(DataVersion);
                // No IResult is attached here, so the result carries only the Id. An exception
                // from Update reaches the caller after the finally has disposed the query.
                iTCOMQuery.Update(dataVersion);
                return new DataResultService<int>(dataVersion.Id);
            }
            finally
            {
                iTCOMQuery.Dispose();
            }
        }

        public IDataResult<int> Delete(IDataVersion DataVersion)
        {
            ITCOMQuery<DataVersion> iTCOMQuery = new ITCOMQuery<DataVersion>();
            try
            {
                DataVersion dataVersion = CastAndCheckInstance<DataVersion, IDataVersion>(DataVersion);
                // The returned Id is the one the instance still holds after the delete.
                iTCOMQuery.Delete(dataVersion);
                return new DataResultService<int>(dataVersion.Id);
            }
            finally
            {
                iTCOMQuery.Dispose();
            }
        }

        public IList<IDataVersion> Select()
        {
            using (ITCDatasItems<DataVersion> iTCDatasItems = new ITCDatasItems<DataVersion>())
            {
                // Null is passed as the criterion, the same value Count uses below, so the list
                // and the count cover the same set of rows.
                System.Data.DataTable dataTable = iTCDatasItems.SelectByCritere(null);
                try
                {
                    // Capacity is taken from the row count, so the list does not grow while it is
                    // filled.
                    List<IDataVersion> list = new List<IDataVersion>(dataTable.Rows.Count);
                    ITCPersistanceDataUtils.ReadDataReader<DataVersion>(dataTable.CreateDataReader(), list, NewInstanceDataCILHandler);
                    return list;
                }
                finally
                {
                    // The reader over the table is consumed inside the try before the table is
                    // disposed; the returned list holds only the built objects.
                    dataTable.Dispose();
                }
            }
        }

        public int Count()
        {
            return SQLMapBuilder.GetCountListe<DataVersion>(null);
        }
    }
}
