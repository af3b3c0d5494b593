using System;
using System.Collections.Generic;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Helper;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;

namespace Ox.WinApplicationServices.Services
{
    /// <summary>
    /// Service de synchronisation des enregistrements Modes de livraison et bon de livraison.
    /// </summary>
    public class ShippingTypeApplicationService: WinApplicationServices
    {
        #region Membres statiques Privées

        /// <summary>
        /// Recopie les informations dan l'entité mode de livraison
        /// </summary>
        /// <param name="dataShippingType"></param>
        /// <param name="ShippingType"></param>
        static void CopyDataShippingTypeToShippingTypeEntity(IDataShippingType dataShippingType, IDataPlugShippingTypeEntity ShippingType)
        {
            // The casts to DataShippingType need the concrete type; any other IDataShippingType
            // throws InvalidCastException.
            ShippingType.OxId = dataShippingType.ValnetiaId;
            ShippingType.Name = dataShippingType.Name;
            ShippingType.AccountNumber = ((DataShippingType)dataShippingType).AccountNumber;
            // ExternalID is trimmed only when present; a null leaves the entity's current
            // ExternalID unchanged.
            if (((DataShippingType)dataShippingType).ExternalID != null)
                ShippingType.ExternalID = ((DataShippingType)dataShippingType).ExternalID.Trim();
            ShippingType.IsDefault = ((DataShippingType)dataShippingType).IsDefault;
        }

        #endregion

        /// <summary>
        /// Recopie les informations depuis une entité commande vers la donnée mode de livraison
        /// </summary>
        /// <param name="dataPlugShippingTypeEntity">Mode de livraison</param>
        /// <param name="orderEntity">Entité Commande</param>
        public void CopyOrderEntityToDataShippingType(DataShippingType dataPlugShippingTypeEntity, IOrderV2Entity orderEntity)
        {
            if (orderEntity.ShippingID != null) dataPlugShippingTypeEntity.ValnetiaId = orderEntity.ShippingID.Value;
            dataPlugShippingTypeEntity.Name = orderEntity.ShippingMethodName;
            // A negative ValnetiaId gets a name qualified by the source type, the same form
            // SelectShippingType searches for. When ShippingID is null the ValnetiaId is left as
            // it was, and this test uses that earlier value.
            if (dataPlugShippingTypeEntity.ValnetiaId < 0) dataPlugShippingTypeEntity.Name = InnerOrderHelper.GetShippingTypeNameWithOrderSourceType(orderEntity.ShippingMethodName, orderEntity.SourceTypeID);
        }

        /// <summary>
        /// Recopie les informations depuis une entité devis vers la donnée mode de livraison
        /// </summary>
        /// <param name="dataPlugShippingTypeEntity">Mode de livraison</param>
        /// <param name="quotationEntity">Entité Devis</param>
        public void CopyQuotationEntityToDataShippingType(DataShippingType dataPlugShippingTypeEntity, IQuotationV2Entity quotationEntity)
        {
            if (quotationEntity.ShippingID != null) dataPlugShippingTypeEntity.ValnetiaId = quotationEntity.ShippingID.Value;
            dataPlugShippingTypeEntity.Name = quotationEntity.ShippingMethodName;
            // Keep this the same as the order version, since SelectShippingType uses one naming
            // rule for orders and quotes.
            if (dataPlugShippingTypeEntity.ValnetiaId < 0) dataPlugShippingTypeEntity.Name = InnerOrderHelper.GetShippingTypeNameWithOrderSourceType(quotationEntity.ShippingMethodName, quotationEntity.SourceTypeID);
        }

        /// <summary>
        /// Permet de visionner un mode de livraison
        /// </summary>
        /// <param name="ShippingTypeEntity">Mode de livraison à visionner</param>
        /// <param name="identity">Identité</param>
        /// <returns>Résultat de la visionneuse</returns>
        public IDataResult<IDataShippingType> View(IDataPlugShippingTypeEntity ShippingTypeEntity, IWSIdentity identity)
        {
            ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService();
            try
            {
                IDataShippingType DataShippingType = svc.NewDataShippingType(identity);
                DataShippingType.Id = ShippingTypeEntity.Id;
                IDataResult<IDataShippingType> res = svc.Select(DataShippingType);
                if (!res.IsError)
                {
                    // The entity is filled only on success, but the result is returned in both
                    // cases so the caller can read the error.
                    ShippingTypeApplicationService.CopyDataShippingTypeToShippingTypeEntity(res.Data, ShippingTypeEntity);
                }
                return res;
            }
            finally
            {
                // The finally frees the service even when Select throws.
                OxAbstractService.FreeService(svc);
            }
        }

        /// <summary>
        /// Permet de mettre à jour un mode de livraison
        /// </summary>
        /// <param name="dataShippingType"></param>
        /// <returns>Le résultat de la mise à jour</returns>
        public IResult Update(IDataShippingType dataShippingType)
        {
            ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService();
            try
            {
                using (ITCEqualExpression eq = new ITCEqualExpression("ID", dataShippingType.Id))
                {
                    IList<IDataShippingType> shippingTypes = svc.Select(eq);

                    // Only IsDefault and ExternalShippingTypeName are taken from the argument;
                    // every other field keeps its stored value. When no record has the id, OK is
                    // returned and nothing is written.
                    if (shippingTypes.Count > 0)
                    {
                        ((DataShippingType)shippingTypes[0]).IsDefault = ((DataShippingType)dataShippingType).IsDefault;
                        ((DataShippingType)shippingTypes[0]).ExternalShippingTypeName = ((DataShippingType)dataShippingType).ExternalShippingTypeName;
                        return svc.Update((DataShippingType)shippingTypes[0]);
                    }
                    return ResultServiceHelper.NewResultOK();
                }
            }
            finally
            {
                OxAbstractService.FreeService(svc);
            }
        }

        /// <summary>
        /// Permet de mettre à jour l'identifiant externe
        /// </summary>
        /// <param name="dataShippingType"></param>
        /// <returns>Le résultat de la mise à jour</returns>
        public IDataResult<Int32> UpdateExternalID(IDataShippingType dataShippingType)
        {
            ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService();
            try
            {
                // The whole object is written as given, so every field must already hold its
                // intended value.
                return svc.Update(dataShippingType);
            }
            finally
            {
                OxAbstractService.FreeService(svc);
            }
        }

        /// <summary>
        /// Permet d'ajouter un enregistrement mode de livraison
        /// </summary>
        /// <param name="identity">Identité</param>
        /// <param name="orderEntity">orderEntity</param>
        /// <returns>Le résultat OK contient le résultat de l'ajout avec l'ID de l'enregistrement. C'est le cas d'une ajout auto Ou le résultat n'est pas OK avec le message d'erreur.</returns>
        public IDataResult<Int32> AddShippingType(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService();
            DataShippingType ShippingType = (DataShippingType)svc.NewDataShippingType(identity);
            CopyOrderEntityToDataShippingType(ShippingType, orderEntity);
            ValnetiaIdResult res = new ValnetiaIdResult();
            IDataResult<Int32> DataResult = new DataResultService<Int32>();
            DataResult = svc.Add(ShippingType);
            // Errors are read from the identity's state; on error Data is set to -1 so callers
            // never mistake it for a record id.
            if (res.IsError || IsError(identity))
            {
                res.SetResult(Result(identity));
                res.Data = -1;
            }
            else
                res.Data = DataResult.Data;
            // The service is freed only on this normal path; there is no finally here.
            OxAbstractService.FreeService(svc);
            return res;
        }

        /// <summary>
        /// Permet d'ajouter un enregistrement mode de livraison
        /// </summary>
        /// <param name="identity">Identité</param>
        /// <param name="quotationEntity">Devis</param>
        /// <returns>Le résultat OK contient le résultat de l'ajout avec l'ID de l'enregistrement. C'est le cas d'une ajout auto Ou le résultat n'est pas OK avec le message d'erreur.</returns>
        public IDataResult<Int32> AddShippingType(IWSIdentity identity, IQuotationV2Entity quotationEntity)
        {
            ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService();
            DataShippingType ShippingType = (DataShippingType)svc.NewDataShippingType(identity);
            CopyQuotationEntityToDataShippingType(ShippingType, quotationEntity);
            ValnetiaIdResult res = new ValnetiaIdResult();
            IDataResult<Int32> DataResult = new DataResultService<Int32>();
            DataResult = svc.Add(ShippingType);
            // Same error handling as the order overload: state comes from the identity, and Data
            // is -1 on error.
            if (res.IsError || IsError(identity))
            {
                res.SetResult(Result(identity));
                res.Data = -1;
            }
            else
                res.Data = DataResult.Data;
            OxAbstractService.FreeService(svc);
            return res;
        }

        /// <summary>
        /// Permet de charger le mode de livraison
        /// </summary>
        /// <param name="identity">Identité</param>
        /// <param name="orderSourceTypeID">ID de la source de commande</param>
        /// <param name="shippingID">ID du mode de livraison</param>
        /// <param name="shippingMethodName">Nom du mode de livraison</param>
        /// <returns>Mode de livraison, null si aucun trouvé</returns>
        public IDataShippingType SelectShippingType(IWSIdentity identity, byte? orderSourceTypeID, int? shippingID, string shippingMethodName)
        {
            using (ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService())
            {
                string nameToSearch = shippingMethodName;
                // Names for negative IDs are stored with the order source type added, so the
                // search name must be built the same way as in CopyOrderEntityToDataShippingType.
                // Otherwise an existing record is not found and UpdateFrom… adds a duplicate.
                if (shippingID < 0) nameToSearch = InnerOrderHelper.GetShippingTypeNameWithOrderSourceType(shippingMethodName, orderSourceTypeID);
                using (ITCEqualExpression eqValnetiaId = new ITCEqualExpression("ValnetiaID", shippingID))
                {
                    using (ITCEqualExpression eqName = new ITCEqualExpression("Name", nameToSearch))
                    {
                        ITCAndJunction jAnd = new ITCAndJunction();
                        jAnd.Add(eqValnetiaId);
                        jAnd.Add(eqName);

                        // A negative ValnetiaID or a source type of 20 needs both the ValnetiaID
                        // and the name to match; any other order is matched on ValnetiaID alone,
                        // so two names sharing one ID resolve to the same record.
                        IList<IDataShippingType> list = (shippingID < 0 || orderSourceTypeID == 20) ? svc.Select(identity, jAnd) : svc.Select(identity, eqValnetiaId);

                        // Only the first match is returned when several fit the criteria.
                        if (CollectionUtils.IsElementListe(list)) return list[0];
                    }
                }
            }
            // Also reached when the list is empty, which the summary documents as null.
            return null;
        }

        /// <summary>
        /// Permet de mettre à jour un enregistrement à partir d'une entité depuis une commande
        /// </summary>
        public IDataResult<Int32> UpdateFromOrderEntity(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            using (ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService())
            {
                DataResultService<Int32> DataResult = new DataResultService<Int32>();
                DataShippingType ShippingType = (DataShippingType)SelectShippingType(identity, orderEntity.SourceTypeID, orderEntity.ShippingID, orderEntity.ShippingMethodName);
                if (ShippingType != null)
                {
                    // The session is opened only after the lookup. Each branch then closes it
                    // exactly once, with EndSession on success or AbortSession on failure.
                    StartSession(identity, true);
                    CopyOrderEntityToDataShippingType(ShippingType, orderEntity);
                    IDataResult<Int32> res = svc.Update(ShippingType);
                    if (!res.IsError)
                    {
                        EndSession(identity);
                        // Data of 1 only signals success; it is not a record id or a count.
                        DataResult.Data = 1;
                    }
                    else
                    {
                        DataResult.SetResult(res);
                        AbortSession(identity);
                    }
                }
                else
                {
                    StartSession(identity, true);
                    // No existing record matches, so one is added from the order; on failure
                    // AddShippingType returns Data of -1 along with the error.
                    IDataResult<Int32> res = AddShippingType(identity, orderEntity);
                    if (!res.IsError)
                    {
                        EndSession(identity);
                        DataResult.Data = 1;
                    }
                    else
                    {
                        DataResult.SetResult(res);
                        AbortSession(identity);
                    }
                }
                return DataResult;
            }
        }

        /// <summary>
        /// Permet de mettre à jour un enregistrement à partir d'une entité depuis un devis
        /// </summary>
        public IDataResult<Int32> UpdateFromQuotationEntity(IWSIdentity identity, IQuotationV2Entity quotationEntity)
        {
            using (ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService())
            {
                DataResultService<Int32> DataResult = new DataResultService<Int32>();
                DataShippingType ShippingType = (DataShippingType)SelectShippingType(identity, quotationEntity.SourceTypeID, quotationEntity.ShippingID, quotationEntity.ShippingMethodName);
                if (ShippingType != null)
                {
                    // The same session pairing as in UpdateFromOrderEntity: open after the lookup,
                    // then end on success or abort on failure.
                    StartSession(identity, true);
                    CopyQuotationEntityToDataShippingType(ShippingType, quotationEntity);
                    IDataResult<Int32> res = svc.Update(ShippingType);
                    if (!res.IsError)
                    {
                        EndSession(identity);
                        DataResult.Data = 1;
                    }
                    else
                    {
                        DataResult.SetResult(res);
                        AbortSession(identity);
                    }
                }
                else
                {
                    StartSession(identity, true);
                    IDataResult<Int32> res = AddShippingType(identity, quotationEntity);
                    if (!res.IsError)
                    {
                        EndSession(identity);
                        DataResult.Data = 1;
                    }
                    else
                    {
                        DataResult.SetResult(res);
                        AbortSession(identity);
                    }
                }
                return DataResult;
            }
        }

        /// <summary>
        /// Permet de supprimer un enregistrement
        /// </summary>
        /// <param name="identity">Identité de l'utilisateur</param>
        /// <param name="id">Identifiant de l'enregistrement à supprimer</param>
        /// <param name="shippingTypeID">Identifiant du mode de livraison valnetia</param>
        /// <returns>Le résultat de la suppression</returns>
        public IDataResult<Int32> Delete(IWSIdentity identity, int id, int shippingTypeID)
        {
            ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService();
            OrderCRUDService orderSvc = InnerServicesHelper.OrderCRUDService();
            try
            {
                using (ITCEqualExpression eqLivraison = new ITCEqualExpression("ShippingID", shippingTypeID))
                {
                    using (ITCNullExpression isNULLExportDateOrder = new ITCNullExpression("ExportDate"))
                    {
                        ITCAndJunction jAndCriteriaOrder = new ITCAndJunction();
                        jAndCriteriaOrder.Add(eqLivraison);
                        jAndCriteriaOrder.Add(isNULLExportDateOrder);
                        IList<IDataOrder> orders = orderSvc.Select(identity, jAndCriteriaOrder);
                        // Deletion is refused while any order not yet exported (null ExportDate)
                        // still points to this ValnetiaID. The check uses shippingTypeID, while
                        // the delete below uses the record id.
                        if (orders.Count > 0)
                            return ResultServiceHelper.NewDataResultEmptyError_InvalidData<Int32>(STRUtils.Format(SR.CantDeleteShippingType, orders.Count));
                    }
                }

                IDataShippingType DataShippingType = svc.NewDataShippingType(identity);
                DataShippingType.Id = id;
                // Reached only when no pending order uses the shipping type.
                return svc.Delete(DataShippingType);
            }
            finally
            {
                OxAbstractService.FreeService(svc);
                OxAbstractService.FreeService(orderSvc);
            }
        }

        /// <summary>
        /// Permet de décocher les enregistrements
        /// </summary>
        /// <param name="identity">Identité de l'utilisateur</param>
        /// <returns>Le résultat de la décoche</returns>
        public IDataResult<Int32> UnCheckDefault(IWSIdentity identity)
        {
            ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService();
            try
            {
                using (ITCEqualExpression eq = new ITCEqualExpression("IsDefault", true))
                {
                    // Get all the default shipping id
                    IList<IDataShippingType> shippingTypes = svc.Select(identity, eq);

                    // Remove the check'
                    foreach (DataShippingType dataShippingType in shippingTypes)
                    {
                        dataShippingType.IsDefault = false;
                        IDataResult<Int32> res = svc.Update(dataShippingType);
                        // Stops at the first failed update. Records already cleared in this loop
                        // stay cleared as far as this method is concerned.
                        if (res.IsError == true)
                            return res;
                    }
                    // Success always carries 0, not the number of records cleared.
                    return ResultServiceHelper.NewDataResultOk<Int32>(0);
                }
            }
            finally
            {
                OxAbstractService.FreeService(svc);
            }
        }

        /// <summary>
        /// Tests whether all shipping types in database are mapped to an ERP shipping type, returns all shipping types if testing fail
        /// </summary>
        /// <param name="identity"> Identity to be used in services </param>
        /// <param name="ERPName">Print of an ERP name</param>
        /// <param name="isDemoMode">If the service is in demo mode.</param>
        /// <param name="externalShippingTypeName">ExternalShippingTypeName to use for demo.</param>
        /// <returns> A FormatError result containing print of all the untreated shipping type IDs in the FormatParameters property </returns>
        public IResult VerifyShippingTypeMapping(IWSIdentity identity, string ERPName, bool isDemoMode = false, string externalShippingTypeName = null)
        {
            ShippingTypeCRUDService shippingTypeCRUDService = InnerServicesHelper.ShippingTypeCRUDService();
            try
            {
                using (ITCNullExpression eqExternalShippingTypeNameIsNull = new ITCNullExpression("ExternalShippingTypeName"))
                {
                    using (ITCEqualExpression eqExternalShippingTypeNameIsEmpty = new ITCEqualExpression("ExternalShippingTypeName", ""))
                    {
                        // A null external name and an empty string both count as unmapped.
                        using (ITCOrJunction externalShippingTypeNameIsNullOrEmpty = new ITCOrJunction())
                        {
                            externalShippingTypeNameIsNullOrEmpty.Add(eqExternalShippingTypeNameIsEmpty);
                            externalShippingTypeNameIsNullOrEmpty.Add(eqExternalShippingTypeNameIsNull);
                            IList<IDataShippingType> dataShippingTypeList = shippingTypeCRUDService.Select(identity, externalShippingTypeNameIsNullOrEmpty);
                            if (dataShippingTypeList.Count > 0)
                            {
                                // The unmapped records are copied here because
                                // dataShippingTypeList is reassigned below. The demo branch still
                                // needs the first record that was unmapped at the start.
                                var testedDataShippingTypeCounted = new List<IDataShippingType>(dataShippingTypeList);
                                using (ITCEqualExpression eqIsDefault = new ITCEqualExpression("IsDefault", true))
                                {
                                    IList<IDataShippingType> defaultDataShippingTypeList = shippingTypeCRUDService.Select(identity, eqIsDefault);

                                    if (CollectionUtils.IsElementListe(defaultDataShippingTypeList) || (isDemoMode && !STRUtils.IsNullOrEmpty(externalShippingTypeName)))
                                    {
                                        // Index 0 is reachable outside demo mode only because the
                                        // condition above then requires a non-empty default list.
                                        // In demo mode the given name is used even when defaults
                                        // exist.
                                        string externalShippingTypeNameToApply = isDemoMode ? externalShippingTypeName : ((DataShippingType)defaultDataShippingTypeList[0]).ExternalShippingTypeName;

                                        // A default whose own external name is blank cannot fill
                                        // the gaps, so the ERP is reported as having no default.
                                        if (STRUtils.IsNullOrEmptyOrWhiteSpace(externalShippingTypeNameToApply))
                                            return ResultServiceHelper.FormatNewError(STRUtils.Format(SR.DefaultShippingTypeNotDefined, ERPName));

                                        foreach (DataShippingType dataShippingType in dataShippingTypeList)
                                        {
                                            dataShippingType.ExternalShippingTypeName = externalShippingTypeNameToApply;
                                            IDataResult<Int32> res = shippingTypeCRUDService.Update(dataShippingType);
                                            if (res.IsError == true) return res;
                                        }
                                        // This piece of code is here to verify that we are not looping infinitely if we failed to modify the shipping type name.
                                        dataShippingTypeList = shippingTypeCRUDService.Select(identity, externalShippingTypeNameIsNullOrEmpty);

                                        if (dataShippingTypeList.Count == 0)
                                        {
                                            if (isDemoMode) //When no manual update has been made, we need to update the default shipping type or else the synchro will go endless.
                                            {
                                                // In demo mode with no default yet, the first record
                                                // that was filled in becomes the default, so later
                                                // checks find a default to copy from.
                                                if (!CollectionUtils.IsElementListe(shippingTypeCRUDService.Select(identity, eqIsDefault)))
                                                {
                                                    ((DataShippingType)testedDataShippingTypeCounted[0]).IsDefault = true;
                                                    IDataResult<Int32> res = shippingTypeCRUDService.Update(testedDataShippingTypeCounted[0]);
                                                    if (res.IsError) return res;
                                                }
                                            }
                                            return ResultServiceHelper.FormatNewResultOK();
                                        }
                                    }
                                    else
                                        return ResultServiceHelper.FormatNewError(STRUtils.Format(SR.ShippingTypeNotMapped, dataShippingTypeList.Count, ERPName));
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                OxAbstractService.FreeService(shippingTypeCRUDService);
            }
            return ResultServiceHelper.FormatNewResultOK();
        }

        /// <summary>
        /// Get all the shipping type in the database.
        /// </summary>
        /// <param name="identity">Identity to be used in services.</param>
        /// <returns></returns>
        public IList<IDataShippingType> SelectDataShippingTypeList(IWSIdentity identity)
        {
            using (ShippingTypeCRUDService svc = InnerServicesHelper.ShippingTypeCRUDService())
            {
                try
                {
                    // Null criteria selects every record.
                    return svc.Select(identity, null);
                }
                catch
                {
                    // Any exception becomes null, so callers must tell null (failure) apart from
                    // an empty list (no records).
                    return null;
                }
            }
        }
    }
}
