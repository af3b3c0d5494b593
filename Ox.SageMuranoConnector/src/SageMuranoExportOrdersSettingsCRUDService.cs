/*
 * Gives add, update, delete and select access to export-order setting records. Each write opens
 * its own ITCOMQuery, converts the interface argument to DataSageMuranoExportOrdersSettings with
 * CastAndCheckInstance, runs the matching query method and returns the entity's AccountsId in a
 * DataResultService; here Update and Delete return that account id too. Select loads the rows that
 * match the criteria into a DataTable and turns them into entities created through
 * NewInstanceDataCILHandler.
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
  
    public class SageMuranoExportOrdersSettingsCRUDService : WinCRUDService
    {


        #region Add


        /// <summary>
        /// Adds a SageMuranoExportOrdersSettingsCRUD
        /// </summary>
        /// <param name="dataSageMuranoExportOrdersSettings">the entity to add</param>
        /// <returns>the account id of the entry</returns>
        public IDataResult<int> Add(IDataSageMuranoExportOrdersSettings dataSageMuranoExportOrdersSettings)
        {
            // The query object is disposed when the block ends, even if Insert throws, so every
            // call works on a fresh query and none is shared between calls.
            using (ITCOMQuery<DataSageMuranoExportOrdersSettings> ITComQueryDataSageMuranoExportOrdersSettings = new ITCOMQuery<DataSageMuranoExportOrdersSettings>())
            {

                // A concrete instance is needed because the query is typed on
                // DataSageMuranoExportOrdersSettings; the argument is converted before any
                // database work starts.
                DataSageMuranoExportOrdersSettings ISageMuranoConnectorDataSageMuranoExportOrdersSettings = CastAndCheckInstance<DataSageMuranoExportOrdersSettings, IDataSageMuranoExportOrdersSettings>(dataSageMuranoExportOrdersSettings);

                ITComQueryDataSageMuranoExportOrdersSettings.Insert(ISageMuranoConnectorDataSageMuranoExportOrdersSettings);
                // The returned value is the AccountsId held by the entity, read after Insert
                // returns, not a key produced by the insert.
                return new DataResultService<int>(ISageMuranoConnectorDataSageMuranoExportOrdersSettings.AccountsId);


            }



        }
        #endregion

        #region Update


        /// <summary>
        /// Updates an SageMuranoExportOrdersSettings
        /// </summary>
        /// <param name="dataSageMuranoExportOrdersSettings">the entity to update </param>
        /// <returns>the account id of the entry</returns>
        public IDataResult<int> Update(IDataSageMuranoExportOrdersSettings dataSageMuranoExportOrdersSettings)
        {
            using (ITCOMQuery<DataSageMuranoExportOrdersSettings> ITComQueryDataSageMuranoExportOrdersSettings = new ITCOMQuery<DataSageMuranoExportOrdersSettings>())
            {

                DataSageMuranoExportOrdersSettings ISageMuranoConnectorDataSageMuranoExportOrdersSettings = CastAndCheckInstance<DataSageMuranoExportOrdersSettings, IDataSageMuranoExportOrdersSettings>(dataSageMuranoExportOrdersSettings);

                ITComQueryDataSageMuranoExportOrdersSettings.Update(ISageMuranoConnectorDataSageMuranoExportOrdersSettings);
               // The int returned by Update is discarded, so from this result the caller cannot
               // tell how many rows, if any, were changed.
               return new DataResultService<int>(ISageMuranoConnectorDataSageMuranoExportOrdersSettings.AccountsId);

            }



        }
        #endregion

        #region Delete


        /// <summary>
        ///  Deletes an SageMuranoExportOrdersSettings with the  given id and accountid 
        /// </summary>
        /// <param name="dataSageMuranoExportOrdersSettings">the entity to delete</param>
        /// <returns>the account id of the entry</returns>   
        public IDataResult<int> Delete(IDataSageMuranoExportOrdersSettings dataSageMuranoExportOrdersSettings)
        {
            using (ITCOMQuery<DataSageMuranoExportOrdersSettings> ITComQueryDataSageMuranoExportOrdersSettings = new ITCOMQuery<DataSageMuranoExportOrdersSettings>())
            {

                DataSageMuranoExportOrdersSettings ISageMuranoConnectorDataSageMuranoExportOrdersSettings = CastAndCheckInstance<DataSageMuranoExportOrdersSettings, IDataSageMuranoExportOrdersSettings>(dataSageMuranoExportOrdersSettings);

                ITComQueryDataSageMuranoExportOrdersSettings.Delete(ISageMuranoConnectorDataSageMuranoExportOrdersSettings);
                // As in Update, the outcome of Delete is dropped and only the entity's AccountsId
                // is returned.
                return new DataResultService<int>(ISageMuranoConnectorDataSageMuranoExportOrdersSettings.AccountsId);


            }



        }
        #endregion

        #region Select

        /// <summary>
        /// Passed to ReadDataReader as its way of creating entities: it ignores args and returns a
        /// new instance from the parameterless constructor on each call, so no identity or dates
        /// are stamped on it.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataSageMuranoExportOrdersSettings();
        }


        /// <summary>
        /// Gets all the SageMuranoConnector satisfying the predicates
        /// </summary>
        /// <param name="predicates">     CRUD expressions container </param>
        /// <returns>list of SageMuranoConnector with the given identity</returns>
        public IList<IDataSageMuranoExportOrdersSettings> Select(IITCCritere predicates)
        {
            using (ITCDatasItems<DataSageMuranoExportOrdersSettings> dSageMuranoExportOrdersSettings = new ITCDatasItems<DataSageMuranoExportOrdersSettings>())
            {
         
                // The whole result is first loaded into a DataTable, so its row count is known
                // before the list is built.
                DataTable table = dSageMuranoExportOrdersSettings.SelectByCritere(predicates);
                try
                {
                    // For example, 12 rows give a list sized for 12, so adding one entity per row
                    // never makes it regrow; zero rows give an empty list, not null.
                    List<IDataSageMuranoExportOrdersSettings> collSageMuranoExportOrdersSettings
                           =
                           new List<IDataSageMuranoExportOrdersSettings>(table.Rows.Count); // initial capacity determined by operation 
                    // The list is declared with the interface type, so it can be returned as IList
                    // as it is, without copying.
                    ITCPersistanceDataUtils.ReadDataReader<DataSageMuranoExportOrdersSettings>(
                        table.CreateDataReader(),
                        collSageMuranoExportOrdersSettings,
                        this.NewInstanceDataCILHandler);
                    // Returning from inside try still runs the finally block, so the table is
                    // disposed before the caller gets the list, and also when reading throws.
                    return collSageMuranoExportOrdersSettings;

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
