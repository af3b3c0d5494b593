/*
 * Gives add, update, delete and select access to characteristic-mapping records. Add converts the
 * interface argument with CastAndCheckInstance, inserts it through a fresh ITCOMQuery and returns
 * the entity's AccountsId in a DataResultService. Update and Delete instead return the plain int
 * produced by the query call. Select fills a DataTable from the given criteria and reads its rows
 * into entities made by NewInstanceDataCILHandler, disposing the table afterwards.
 */
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using Ox.SageMuranoConnector.Data;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using System.Collections.Generic;
using System.Data;
using Ox.WinCRUDServices;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.WinCRUDServices.Triggers;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;



namespace Ox.SageMuranoConnector
{
  
    public class SageMuranoMapCharacteristicsCRUDService : WinCRUDService
    {


        #region Add


        /// <summary>
        /// Adds a SageMuranoMapCharacteristicsCRUD
        /// </summary>
        /// <param name="dataSageMuranoMapCharacteristics">the entity to add</param>
        /// <returns>the account id of the entry</returns>
        public IDataResult<int> Add(IDataSageMuranoMapCharacteristics dataSageMuranoMapCharacteristics)
        {
            // Each call creates its own query and the using block disposes it even when the insert
            // throws, so no query state is carried from one call to the next.
            using (ITCOMQuery<DataSageMuranoMapCharacteristics> ITComQueryDataSageMuranoMapCharacteristics = new ITCOMQuery<DataSageMuranoMapCharacteristics>())
            {

                // The argument must be convertible to DataSageMuranoMapCharacteristics, the type
                // the query works on; the conversion runs before anything is written.
                DataSageMuranoMapCharacteristics ISageMuranoConnectorDataSageMuranoMapCharacteristics = CastAndCheckInstance<DataSageMuranoMapCharacteristics, IDataSageMuranoMapCharacteristics>(dataSageMuranoMapCharacteristics);

                ITComQueryDataSageMuranoMapCharacteristics.Insert(ISageMuranoConnectorDataSageMuranoMapCharacteristics);
                // The returned value is the entity's AccountsId read after Insert, not a value
                // produced by the insert.
                return new DataResultService<int>(ISageMuranoConnectorDataSageMuranoMapCharacteristics.AccountsId);


            }



        }
        #endregion

        #region Update


        /// <summary>
        /// Updates an SageMuranoMapCharacteristics
        /// </summary>
        /// <param name="dataSageMuranoMapCharacteristics">the entity to update </param>
        /// <returns>the return code of the operation </returns>
        public int Update(IDataSageMuranoMapCharacteristics dataSageMuranoMapCharacteristics)
        {
            using (ITCOMQuery<DataSageMuranoMapCharacteristics> ITComQueryDataSageMuranoMapCharacteristics = new ITCOMQuery<DataSageMuranoMapCharacteristics>())
            {

                DataSageMuranoMapCharacteristics ISageMuranoConnectorDataSageMuranoMapCharacteristics = CastAndCheckInstance<DataSageMuranoMapCharacteristics, IDataSageMuranoMapCharacteristics>(dataSageMuranoMapCharacteristics);

                // Unlike Add, this returns the query's own int result unwrapped, so callers get
                // that code directly rather than an account id.
                return ITComQueryDataSageMuranoMapCharacteristics.Update(ISageMuranoConnectorDataSageMuranoMapCharacteristics);

            }



        }
        #endregion

        #region Delete


        /// <summary>
        ///  Deletes an SageMuranoMapCharacteristics with the  given id and accountid 
        /// </summary>
        /// <param name="dataSageMuranoMapCharacteristics">the entity to delete</param>
        /// <returns>the return code of the operation</returns>   
        public int Delete(IDataSageMuranoMapCharacteristics dataSageMuranoMapCharacteristics)
        {
            using (ITCOMQuery<DataSageMuranoMapCharacteristics> ITComQueryDataSageMuranoMapCharacteristics = new ITCOMQuery<DataSageMuranoMapCharacteristics>())
            {

                DataSageMuranoMapCharacteristics ISageMuranoConnectorDataSageMuranoMapCharacteristics = CastAndCheckInstance<DataSageMuranoMapCharacteristics, IDataSageMuranoMapCharacteristics>(dataSageMuranoMapCharacteristics);

                // The int result of the query's Delete is passed straight back to the caller.
                return ITComQueryDataSageMuranoMapCharacteristics.Delete(ISageMuranoConnectorDataSageMuranoMapCharacteristics);

            }



        }
        #endregion

        #region Select

        /// <summary>
        /// Used by ReadDataReader to create entities; args is ignored and each call returns a new
        /// instance from the parameterless constructor, without an identity.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataSageMuranoMapCharacteristics();
        }


        /// <summary>
        /// Gets all the SageMuranoConnector satisfying the predicates
        /// </summary>
        /// <param name="predicates">     CRUD expressions container </param>
        /// <returns>list of SageMuranoConnector with the given identity</returns>
        public IList<IDataSageMuranoMapCharacteristics> Select(IITCCritere predicates)
        {
            using (ITCDatasItems<DataSageMuranoMapCharacteristics> dSageMuranoMapCharacteristics = new ITCDatasItems<DataSageMuranoMapCharacteristics>())
            {
         
                // Rows are loaded into memory first, which gives the row count used for the list's
                // capacity.
                DataTable table = dSageMuranoMapCharacteristics.SelectByCritere(predicates);
                try
                {
                    // Capacity equals the row count, e.g. 5 rows give room for 5 entities; with no
                    // rows the method returns an empty list.
                    List<IDataSageMuranoMapCharacteristics> collSageMuranoMapCharacteristics
                           =
                           new List<IDataSageMuranoMapCharacteristics>(table.Rows.Count); // initial capacity determined by operation 
                    // A reader is opened over the in-memory table, and ReadDataReader adds its
                    // entities to the list passed in.
                    ITCPersistanceDataUtils.ReadDataReader<DataSageMuranoMapCharacteristics>(
                        table.CreateDataReader(),
                        collSageMuranoMapCharacteristics,
                        this.NewInstanceDataCILHandler);
                    return collSageMuranoMapCharacteristics;

                }
                finally
                {
                    // Runs both after the return in try and when reading throws, so the table is
                    // always disposed before control leaves the method.
                    table.Dispose();
                }
            }




        }
        #endregion

    }
}
