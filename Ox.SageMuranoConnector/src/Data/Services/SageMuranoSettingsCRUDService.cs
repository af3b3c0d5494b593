/*
 * Moves settings records between callers and the database. Add, Update and Delete each open a
 * query typed on the concrete data class, convert the interface argument to that class, and run
 * one operation. Each of them returns the record's AccountsId as its result. Select builds a typed
 * list for a given identity and installs a callback so that each loaded row becomes an
 * identity-bound settings object. It then returns the rows as a list of interfaces.
 */
using System.Collections.Generic;
using System.Linq;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.Query;
using Ox.WinCRUDServices;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using Ox.SageMuranoConnector.Data.Interfaces;
using System.Data;

namespace Ox.SageMuranoConnector.Data.Services
{
    public class SageMuranoSettingsCRUDService : WinCRUDService
    {
        #region Callbacks

        /// <summary>
        /// This overload takes no sender and creates a record with no identity; Select does not use
        /// it.
        /// </summary>
        private object NewInstanceDataCILHandler(IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args)
        {
            return new DataSageMuranoSettings();
        }

        /// <summary>
        /// Select uses this overload. The sender must implement IAgregatIdentity: otherwise the
        /// as-cast yields null and reading Identity from it throws a NullReferenceException.
        /// </summary>
        private IDataSageMuranoSettings NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataSageMuranoSettings((sender as IAgregatIdentity).Identity);
        }

        #endregion

        #region Public methodes

        public IDataResult<int> Add(IDataSageMuranoSettings dataSageMuranoSettings)
        {
            using (ITCOMQuery<DataSageMuranoSettings> requete = new ITCOMQuery<DataSageMuranoSettings>())
            {
                // The query is typed on the concrete class, so the interface argument is converted
                // before the insert.
                DataSageMuranoSettings dataSageMuranoSettingsCast = CastAndCheckInstance<DataSageMuranoSettings, IDataSageMuranoSettings>(dataSageMuranoSettings);
                requete.Insert(dataSageMuranoSettingsCast);
                // The result carries AccountsId rather than Id, because Id is not mapped to any
                // column.
                return new DataResultService<int>(dataSageMuranoSettingsCast.AccountsId);
            }
        }

        public IDataResult<int> Update(IDataSageMuranoSettings dataSageMuranoSettings)
        {
            using (ITCOMQuery<DataSageMuranoSettings> requete = new ITCOMQuery<DataSageMuranoSettings>())
            {
                DataSageMuranoSettings dataSageMuranoSettingsCast = CastAndCheckInstance<DataSageMuranoSettings, IDataSageMuranoSettings>(dataSageMuranoSettings);
                requete.Update(dataSageMuranoSettingsCast);
                return new DataResultService<int>(dataSageMuranoSettingsCast.AccountsId);
            }
        }

        public IDataResult<int> Delete(IDataSageMuranoSettings dataSageMuranoSettings)
        {
            using (ITCOMQuery<DataSageMuranoSettings> requete = new ITCOMQuery<DataSageMuranoSettings>())
            {
                DataSageMuranoSettings dataSageMuranoSettingsCast = CastAndCheckInstance<DataSageMuranoSettings, IDataSageMuranoSettings>(dataSageMuranoSettings);
                requete.Delete(dataSageMuranoSettingsCast);
                return new DataResultService<int>(dataSageMuranoSettingsCast.AccountsId);
            }
        }

        public IList<IDataSageMuranoSettings> Select(Ox.Sys.OxSecurity.IWSIdentity identity)
        {
            using (MiroVanList<DataSageMuranoSettings, IDataSageMuranoSettings> dataListFilter = new MiroVanList<DataSageMuranoSettings, IDataSageMuranoSettings>(identity))
            {
                // The callback must be set before Select runs, so that every row is built through
                // the sender overload with the list's identity.
                dataListFilter.NewInstanceCallBack = new NewDataObjectHandler<IDataSageMuranoSettings>(this.NewInstanceDataCILHandler);
                dataListFilter.Select();
                return dataListFilter.FluxToList();
            }
        }

        #endregion
    }
}
