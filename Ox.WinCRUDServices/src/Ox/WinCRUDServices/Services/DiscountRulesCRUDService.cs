/*
 * Handles persistence of DiscountRules records through ITCData for the Windows services. Every
 * operation casts the interface to the concrete DataDiscountRules and passes it to an inherited
 * OMQuery insert, update or delete, or to a query object. Single-record reads fill the caller's
 * object through ITCOMQuery. Filtered reads use MiroVanList with optional ordering and top-N.
 * Session start, abort and end are plain forwards to SessionHelper.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static IxdeNia.Sys.ITCData.Data.SQLMapBuilder;

namespace Ox.WinCRUDServices.Services
{
    public class DiscountRulesCRUDService : WinCRUDService
    {
        #region Méthodes d'instanciation d'objets 

        /// <summary>
        /// Hands out a new rule bound to the given identity while keeping the concrete type hidden.
        /// </summary>
        public IDataDiscountRules NewDataDiscountRules(IWSIdentity identity)
        {
            return new DataDiscountRules(identity);
        }

        /// <summary>
        /// Used as the row factory in the list Select, so every loaded rule carries the Identity of
        /// the sender, taken through IAgregatIdentity.
        /// </summary>
        private IDataDiscountRules NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataDiscountRules((sender as IAgregatIdentity).Identity);
        }

        /// <summary>
        /// Overload without identity; the delegate type at the use site chooses between this and
        /// the (sender, args) version.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataDiscountRules();
        }

        #endregion

        #region Méthodes d'ajout

        public IDataResult<int> Add(IDataDiscountRules discountRule)
        {
            // Created and Modified get one shared timestamp, written on the interface object
            // before the cast.
            discountRule.Modified = discountRule.Created = DateTime.Now;
            var dataDiscount = OxAbstractService.CastAndCheckInstance<DataDiscountRules, IDataDiscountRules>(discountRule);
            var result = OMQueryInsert(dataDiscount);
            // An error turns the returned Id into -1; the query result still carries the failure
            // details.
            if (result.IsError)
                return ResultServiceHelper.NewDataResult(-1, result);

            // The Id comes from the caller's object after the insert ran.
            return ResultServiceHelper.NewDataResult(discountRule.Id, result);
        }
        #endregion

        #region Méthodes d'update

        public IDataResult<int> Update(IDataDiscountRules discountRule)
        {
            var dataDiscount = OxAbstractService.CastAndCheckInstance<DataDiscountRules, IDataDiscountRules>(discountRule);
            var result = OMQueryUpdate(dataDiscount);

            if (result.IsError)
                return ResultServiceHelper.NewDataResult(-1, result);

            // Reads the Id from the original interface reference rather than the cast one, and
            // substitutes -1 on error as Add does.
            return ResultServiceHelper.NewDataResult(discountRule.Id, result);
        }
        #endregion

        #region Méthodes select
        public IDataResult<IDataDiscountRules> Select(IDataDiscountRules discountRule)
        {
            // Declared before the try so that disposal also happens when the cast fails.
            var itcData = new ITCOMQuery<DataDiscountRules>();
            try
            {
                var dataDiscount = OxAbstractService.CastAndCheckInstance<DataDiscountRules, IDataDiscountRules>(discountRule);
                itcData.Select(dataDiscount);

                // Returns the very object that the query's Select was run on.
                return new DataResultService<IDataDiscountRules>(dataDiscount);
            }
            finally { itcData.Dispose(); }
        }

        public IList<IDataDiscountRules> Select(IWSIdentity identity,
            IITCCritere predicate, string orderBy = null, int? topN = default)
        {
            using (var itcData = new MiroVanList<DataDiscountRules, IDataDiscountRules>(identity))
            {
                // Null or empty orderBy leaves the query order as the data layer defaults it.
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    itcData.OrderBy = orderBy;
                    itcData.IsOrderByActif = true;
                }
                // Any value, including 0, turns on IsTop; for topN 10 the query is limited by TopN
                // 10.
                if(topN != null)
                {
                    itcData.IsTop = true;
                    itcData.TopN = topN.Value;
                }

                // Binds the identity-carrying overload, since the callback type takes a sender.
                itcData.NewInstanceCallBack = this.NewInstanceDataCILHandler;
                itcData.SelectByCritere(predicate);
                return itcData.FluxToList();
            }
        }
        #endregion

        #region Méthodes de delete

        public IDataResult<int> Delete(IDataDiscountRules DataDiscountRules)
        {
            var dataDiscountRules = OxAbstractService.CastAndCheckInstance<DataDiscountRules, IDataDiscountRules>(DataDiscountRules);
            // The delete outcome is attached with SetResult while the Id is always reported, with
            // no -1 on failure.
            var result = OMQueryDelete(dataDiscountRules);
            var dataResult = new DataResultService<int>(dataDiscountRules.Id);
            dataResult.SetResult(result);
            return dataResult;
        }
        #endregion

        public int Count(IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate)
        {
            // Counts matching rows via the statically imported GetCountListe, independent of any
            // identity.
            return GetCountListe<DataDiscountRules>(predicate);
        }
        public void StartSession(IWSIdentity identity)
        {
            // Session handling lives wholly in SessionHelper; these methods only pass the identity
            // on.
            SessionHelper.StartSession(identity);
        }
        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }
        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }
    }
}
