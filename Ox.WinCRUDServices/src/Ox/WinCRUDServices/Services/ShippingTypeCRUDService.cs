/*
 * Serves shipping-type records through the same insert, update, delete, select and count
 * operations, converting each IDataShippingType argument to DataShippingType first. Write results
 * pair the record's Id with the IResult from the inherited OMQuery call. Reads with an identity
 * use a MiroVanList whose callback makes identity-bound instances. Reads without one load a
 * DataTable and convert its rows into a list. Unlike the order records, DataShippingType is built
 * from the identity alone, with no DocType argument.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.InternalConstants.Enum;
using IxdeNia.Sys.ITCData.Data;

namespace Ox.WinCRUDServices.Services
{
    public class ShippingTypeCRUDService : WinCRUDService
    {
        /// <summary>
        /// Only the identity is passed; this type's constructor takes no DocType.
        /// </summary>
        public IDataShippingType NewDataShippingType(IWSIdentity identity)
        {
            return new DataShippingType(identity);
        }

        /// <summary>
        /// Overload for consumers that supply only the args; the new record carries no identity.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataShippingType();
        }

        /// <summary>
        /// The sender-based overload copies the identity of an IAgregatIdentity sender into each
        /// record; a sender of any other type makes the as cast return null and the call throw.
        /// </summary>
        private IDataShippingType NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataShippingType((sender as IAgregatIdentity).Identity);
        }

        #region IXDataService Members

        public IDataResult<int> Add(IDataShippingType ShippingType)
        {
            var ShippingTypeCasted = OxAbstractService.CastAndCheckInstance<DataShippingType, IDataShippingType>(ShippingType);
            IResult res = OMQueryInsert(ShippingTypeCasted);
            var ShippingTypeResult = new DataResultService<int>(ShippingTypeCasted.Id);
            ShippingTypeResult.SetResult(res);

            return ShippingTypeResult;
        }

        /// <summary>
        /// Update mirrors Add: cast, write through OMQueryUpdate, then return the Id with the
        /// update's IResult.
        /// </summary>
        public IDataResult<int> Update(IDataShippingType ShippingType)
        {
            var ShippingTypeCasted = OxAbstractService.CastAndCheckInstance<DataShippingType, IDataShippingType>(ShippingType);
            IResult res = OMQueryUpdate(ShippingTypeCasted);
            var ShippingTypeResult = new DataResultService<int>(ShippingTypeCasted.Id);
            ShippingTypeResult.SetResult(res);

            return ShippingTypeResult;
        }
        #endregion

        #region IDataServices Members

        /// <summary>
        /// The Id in the result comes from the cast record, read after the delete call.
        /// </summary>
        public IDataResult<int> Delete(IDataShippingType DataShippingType)
        {
            var DataShippingTypeCasted = OxAbstractService.CastAndCheckInstance<DataShippingType, IDataShippingType>(DataShippingType);
            IResult res = OMQueryDelete(DataShippingTypeCasted);
            var DataShippingTypeResult = new DataResultService<int>(DataShippingTypeCasted.Id);
            DataShippingTypeResult.SetResult(res);

            return DataShippingTypeResult;
        }

        /// <summary>
        /// Returns the same record it received, wrapped in a result, after query.Select has been
        /// run on it inside a disposed-on-return query.
        /// </summary>
        public IDataResult<IDataShippingType> Select(IDataShippingType ShippingType)
        {
            using (ITCOMQuery<DataShippingType> query = new ITCOMQuery<DataShippingType>())
            {
                var ShippingTypeCasted = OxAbstractService.CastAndCheckInstance<DataShippingType, IDataShippingType>(ShippingType);
                query.Select(ShippingTypeCasted);

                return new DataResultService<IDataShippingType>(ShippingTypeCasted);
            }
        }

        /// <summary>
        /// Identity path: the callback is wired before the criteria query, and the list is taken
        /// out before the using block ends.
        /// </summary>
        public IList<IDataShippingType> Select(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataShippingType, IDataShippingType> ydata = new MiroVanList<DataShippingType, IDataShippingType>(identity))
            {
                ydata.NewInstanceCallBack = NewInstanceDataCILHandler;
                ydata.SelectByCritere(predicate);
                return ydata.FluxToList();
            }
        }

        /// <summary>
        /// Identity-free path: rows are loaded into a DataTable and read into a list whose capacity
        /// equals the row count.
        /// </summary>
        public IList<IDataShippingType> Select(IITCCritere predicate)
        {
            using (ITCDatasItems<DataShippingType> ydata = new ITCDatasItems<DataShippingType>())
            {
                using (DataTable dtread = ydata.SelectByCritere(predicate))
                {
                    List<IDataShippingType> result = new List<IDataShippingType>(dtread.Rows.Count);
                    ITCPersistanceDataUtils.ReadDataReader<DataShippingType>(dtread.CreateDataReader(), result, NewInstanceDataCILHandler);

                    return result;
                }

            }
        }
        #endregion

        /// <summary>
        /// The count comes straight from SQLMapBuilder for the DataShippingType mapping.
        /// </summary>
        public int Count(IITCCritere predicate)
        {
            return SQLMapBuilder.GetCountListe<DataShippingType>(predicate);
        }
    }
}
