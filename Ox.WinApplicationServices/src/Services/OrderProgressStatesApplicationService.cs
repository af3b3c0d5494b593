/*
 * Keeps one history row per order and progress state in step with incoming entities, and exposes
 * the base class's session start, end and abort to callers. UpdateOrderProgressStates first looks
 * for an existing row through DataOrderProgressStatesRecordExists. If none is found, it fills a
 * new record with CopyEntityToData and adds it. If one is found, it builds a throwaway record from
 * the entity and compares its hash with the stored row's, writing only when they differ. Every
 * record that is added or updated has Uploaded set to null so it is picked up for upload again.
 */
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxSecurity;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using System.Collections.Generic;

namespace Ox.WinApplicationServices.Services
{
  public class OrderProgressStatesApplicationService : WinApplicationServices
    {
        public void SessionAbort(IWSIdentity identity)
        {
            AbortSession(identity);
        }

        public void SessionStart(IWSIdentity identity)
        {
            StartSession(identity);
        }

        public void SessionEnd(IWSIdentity identity)
        {
            EndSession(identity);
        }

        /// <summary>
        /// Returns -1 when the stored row already has the same hash and nothing is written;
        /// otherwise it returns the result of the Add or Update call.
        /// </summary>
        public IDataResult<int> UpdateOrderProgressStates(IWSIdentity identity, IDataPlugOrderProgressStatesEntity dataPlugOrderProgressStatesEntity)
        {
            using (var orderProgressStatesCRUDService = InnerServicesHelper.OrderProgressStatesHistoryCRUDService())
            {
                // The cast requires the concrete DataPlugOrderProgressStatesEntity; any other
                // implementation of the interface throws an InvalidCastException here.
                var dataPlugOrderProgressStatesOrderEntity = ((DataPlugOrderProgressStatesEntity)dataPlugOrderProgressStatesEntity);

                var result = new Ox.Sys.OxServices.DataResultService<int>(-1);

                // Matches on order and progress state together; a null state is matched as 0, the
                // value it is stored as.
                var data = (DataOrderProgressStatesHistory)DataOrderProgressStatesRecordExists(identity, orderProgressStatesCRUDService, dataPlugOrderProgressStatesOrderEntity.OrderID, dataPlugOrderProgressStatesOrderEntity.ProgressStateID);
                //données non exitantes
                if (data == null)
                {
                    // A blank record is created through the CRUD service for the identity, then
                    // filled from the entity before it is added.
                    data = (DataOrderProgressStatesHistory)orderProgressStatesCRUDService.NewIDataPlugOrderProgressStateLog(identity);

                    CopyEntityToData(data, dataPlugOrderProgressStatesOrderEntity);//copie de l'entité dans la données

                    //La données a uploader on positionne à null la date d'upload
                    data.Uploaded = null;
                    result.SetResult(orderProgressStatesCRUDService.Add(data));     //ajout

                }
                else //données existantes
                {
                    // This record is never saved; it exists only so its hash can be compared with
                    // the stored row's using the same field mapping.
                    var nouvelleDataOrderProgressStates = (DataOrderProgressStatesHistory)orderProgressStatesCRUDService.NewIDataPlugOrderProgressStateLog(identity);

                    //copie de l'entité dans la données
                    CopyEntityToData(nouvelleDataOrderProgressStates, dataPlugOrderProgressStatesOrderEntity);

                    // Equal hashes mean the incoming values match the stored row, so the update is
                    // skipped and the result stays at -1.
                    if (nouvelleDataOrderProgressStates.CompareHash() != data.CompareHash())
                    {
                        //copie de l'entité dans la données
                        CopyEntityToData(data, dataPlugOrderProgressStatesOrderEntity);

                        //La données a uploader on positionne à null la date d'upload
                        data.Uploaded = null;
                        // The existing record, now holding the incoming values, is written back in
                        // place rather than added as a second row.
                        result.SetResult(orderProgressStatesCRUDService.Update(data));
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the row only when exactly one matches. Zero matches and several matches both
        /// give null, so when duplicates exist the caller adds yet another row.
        /// </summary>
        private static IDataOrderProgressStatesHistory DataOrderProgressStatesRecordExists(IWSIdentity identity, OrderProgressStatesHistoryCRUDService orderProgressStatesCRUDService, int orderID, int? progressStateID)
        {
            //construction du critere
            using (var critereOrderId = new ITCEqualExpression("OrderID", orderID))
            {
                // Mapping null to 0 here mirrors CopyEntityToData, which stores a null
                // ProgressStateID as 0. A lookup for a null state therefore finds the rows written
                // for it.
                using (var critereProgressStateID = new ITCEqualExpression("ProgressStateID", progressStateID ?? 0))
                {
                    // Both criteria must hold. The nested using blocks dispose the AND expression
                    // before the two equality expressions it combines.
                    using (var critereAnd = new ITCAndExpression(critereProgressStateID, critereOrderId))
                    {
                        IList<IDataOrderProgressStatesHistory> result = orderProgressStatesCRUDService.Select(identity, critereAnd);
                        //Il ne doit y avoir qu'une seul ligne par  OrderID et ProgressStateID sinon dit qu'il n'a pas de ligne existante
                        if (result.Count == 1)
                        {
                            return result[0];
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The entity's OrderID is stored as ValnetiaId. A null ProgressStateID becomes 0 and a
        /// null SendSMS becomes false, while the other scalar fields are copied as they are.
        /// </summary>
        private void CopyEntityToData(DataOrderProgressStatesHistory data, DataPlugOrderProgressStatesEntity dataPlugOrderProgressStatesEntity)
        {
            data.ValnetiaId = dataPlugOrderProgressStatesEntity.OrderID;
            data.ProgressStateID = dataPlugOrderProgressStatesEntity.ProgressStateID != null ? dataPlugOrderProgressStatesEntity.ProgressStateID.Value : 0;
            data.Publish = dataPlugOrderProgressStatesEntity.Publish;
            data.Date = dataPlugOrderProgressStatesEntity.Date;
            data.SendEmail = dataPlugOrderProgressStatesEntity.SendEmail;
            data.SendSMS = dataPlugOrderProgressStatesEntity.SendSMS != null ? dataPlugOrderProgressStatesEntity.SendSMS.Value : false;
            data.UpdateOrder = dataPlugOrderProgressStatesEntity.UpdateOrderProgressState;
            data.LockOrder = dataPlugOrderProgressStatesEntity.LockOrder;
            data.AttachedFileName = dataPlugOrderProgressStatesEntity.AttachmentFileName;
            data.ProgressStateCode = dataPlugOrderProgressStatesEntity.ProgressStateMnemonicName;

            //ReplaceField1
            if (dataPlugOrderProgressStatesEntity.ReplaceField1 != null)
            {
                // When a replace field is null nothing is assigned, so on the update path the
                // stored row keeps its earlier name and value. The same holds for fields 2 to 5.
                data.ReplaceFieldName1 = dataPlugOrderProgressStatesEntity.ReplaceField1.Name;
                data.ReplaceFieldValue1 = dataPlugOrderProgressStatesEntity.ReplaceField1.Value;
            }

            //ReplaceField2
            if (dataPlugOrderProgressStatesEntity.ReplaceField2 != null)
            {
                data.ReplaceFieldName2 = dataPlugOrderProgressStatesEntity.ReplaceField2.Name;
                data.ReplaceFieldValue2 = dataPlugOrderProgressStatesEntity.ReplaceField2.Value;
            }

            //ReplaceField3
            if (dataPlugOrderProgressStatesEntity.ReplaceField3 != null)
            {
                data.ReplaceFieldName3 = dataPlugOrderProgressStatesEntity.ReplaceField3.Name;
                data.ReplaceFieldValue3 = dataPlugOrderProgressStatesEntity.ReplaceField3.Value;
            }

            //ReplaceField4
            if (dataPlugOrderProgressStatesEntity.ReplaceField4 != null)
            {
                data.ReplaceFieldName4 = dataPlugOrderProgressStatesEntity.ReplaceField4.Name;
                data.ReplaceFieldValue4 = dataPlugOrderProgressStatesEntity.ReplaceField4.Value;
            }

            //ReplaceField5
            if (dataPlugOrderProgressStatesEntity.ReplaceField5 != null)
            {
                data.ReplaceFieldName5 = dataPlugOrderProgressStatesEntity.ReplaceField5.Name;
                data.ReplaceFieldValue5 = dataPlugOrderProgressStatesEntity.ReplaceField5.Value;
            }
        }
    }
}
