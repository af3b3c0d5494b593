/*
 * Gives add, update, delete and select access to warehouse records stored as
 * DataSageMuranoWarehouses. Every operation converts or creates the concrete type and works inside
 * its own disposable query object. Add returns the entity's AccountsId wrapped in a
 * DataResultService, while Update and Delete return the query's int result as it is. Select
 * materialises the rows that match the criteria into a DataTable and reads them into entities
 * created by NewInstanceDataCILHandler.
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
  
    public class SageMuranoWarehousesCRUDService : WinCRUDService
    {


        #region Add


        /// <summary>
        /// Adds a SageMuranoWarehousesCRUD
        /// </summary>
        /// <param name="dataSageMuranoWarehouses">the entity to add</param>
        /// <returns>the account id of the entry</returns>
        public IDataResult<int> Add(IDataSageMuranoWarehouses dataSageMuranoWarehouses)
        {
            // A new query is opened per call and disposed by the using block, even when the insert
            // fails.
            using (ITCOMQuery<DataSageMuranoWarehouses> ITComQueryDataSageMuranoWarehouses = new ITCOMQuery<DataSageMuranoWarehouses>())
            {

                // The query is typed on DataSageMuranoWarehouses, so the interface argument is
                // converted first; an object built with the identity constructor already carries
                // the account and dates.
                DataSageMuranoWarehouses ISageMuranoConnectorDataSageMuranoWarehouses = CastAndCheckInstance<DataSageMuranoWarehouses, IDataSageMuranoWarehouses>(dataSageMuranoWarehouses);

                ITComQueryDataSageMuranoWarehouses.Insert(ISageMuranoConnectorDataSageMuranoWarehouses);
                // AccountsId is read from the entity after Insert returns; for an entity made with
                // the identity constructor it is identity.AccountId.
                return new DataResultService<int>(ISageMuranoConnectorDataSageMuranoWarehouses.AccountsId);


            }



        }
        #endregion

        #region Update


        /// <summary>
        /// Updates an SageMuranoWarehouses
        /// </summary>
        /// <param name="dataSageMuranoWarehouses">the entity to update </param>
        /// <returns>the return code of the operation </returns>
        public int Update(IDataSageMuranoWarehouses dataSageMuranoWarehouses)
        {
            using (ITCOMQuery<DataSageMuranoWarehouses> ITComQueryDataSageMuranoWarehouses = new ITCOMQuery<DataSageMuranoWarehouses>())
            {

                DataSageMuranoWarehouses ISageMuranoConnectorDataSageMuranoWarehouses = CastAndCheckInstance<DataSageMuranoWarehouses, IDataSageMuranoWarehouses>(dataSageMuranoWarehouses);

                // The query's int result is returned unwrapped, unlike Add, which wraps the
                // account id.
                return ITComQueryDataSageMuranoWarehouses.Update(ISageMuranoConnectorDataSageMuranoWarehouses);

            }



        }
        #endregion

        #region Delete


        /// <summary>
        ///  Deletes an SageMuranoWarehouses with the  given id and accountid 
        /// </summary>
        /// <param name="dataSageMuranoWarehouses">the entity to delete</param>
        /// <returns>the return code of the operation</returns>   
        public int Delete(IDataSageMuranoWarehouses dataSageMuranoWarehouses)
        {
            using (ITCOMQuery<DataSageMuranoWarehouses> ITComQueryDataSageMuranoWarehouses = new ITCOMQuery<DataSageMuranoWarehouses>())
            {

                DataSageMuranoWarehouses ISageMuranoConnectorDataSageMuranoWarehouses = CastAndCheckInstance<DataSageMuranoWarehouses, IDataSageMuranoWarehouses>(dataSageMuranoWarehouses);

                // The int result of the query's Delete is returned as it is.
                return ITComQueryDataSageMuranoWarehouses.Delete(ISageMuranoConnectorDataSageMuranoWarehouses);

            }



        }
        #endregion

        #region Select

        /// <summary>
        /// Creates the entities that ReadDataReader fills: args is ignored and the parameterless
        /// constructor is used, so records read back are not stamped with the current account or
        /// dates.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataSageMuranoWarehouses();
        }


        /// <summary>
        /// Gets all the SageMuranoConnector satisfying the predicates
        /// </summary>
        /// <param name="predicates">     CRUD expressions container </param>
        /// <returns>list of SageMuranoConnector with the given identity</returns>
        public IList<IDataSageMuranoWarehouses> Select(IITCCritere predicates)
        {
            using (ITCDatasItems<DataSageMuranoWarehouses> dSageMuranoWarehouses = new ITCDatasItems<DataSageMuranoWarehouses>())
            {
         
                // Loading into a DataTable first makes the row count available for sizing the
                // list.
                DataTable table = dSageMuranoWarehouses.SelectByCritere(predicates);
                try
                {
                    // Capacity equals the row count, e.g. 3 warehouses give a list sized for 3; an
                    // empty result gives an empty list.
                    List<IDataSageMuranoWarehouses> collSageMuranoWarehouses
                           =
                           new List<IDataSageMuranoWarehouses>(table.Rows.Count); // initial capacity determined by operation 
                    ITCPersistanceDataUtils.ReadDataReader<DataSageMuranoWarehouses>(
                        table.CreateDataReader(),
                        collSageMuranoWarehouses,
                        this.NewInstanceDataCILHandler);
                    // The finally block still runs after this return, so the table is disposed
                    // before the list reaches the caller.
                    return collSageMuranoWarehouses;

                }
                finally
                {
                    table.Dispose();
                }
            }




        }
        #endregion

    }
}
