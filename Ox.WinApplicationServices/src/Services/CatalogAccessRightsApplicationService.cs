/*
 * Maintains catalog access-right rows through a CatalogAccessRightsCRUDService that most public
 * methods create in a using block. Each row ties a catalog access value id (ValnetiaId) to a field
 * name and a field value. Reads build equality criteria with ITCEqualExpression and ITCAndJunction
 * and pass them to the service's Select. Writes go one row at a time, each inside its own
 * StartSession, closed by EndSession or by AbortSession when the CRUD call reports an error. The
 * two bulk updates first call VerifyAccessRights to prune rows against the supplied type list,
 * then add, rename or move rows for each access value. FindAccessRights turns the selected rows
 * for a field value into a bracketed id string.
 */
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
using Ox.WinApplicationServices.Helpers;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;

namespace Ox.WinApplicationServices.Services
{
    public class CatalogAccessRightsApplicationService : WinApplicationServices
    {

        /// <summary>
        /// Mets fin à une session
        /// </summary>
        public void SessionAbort(IWSIdentity identity)
        {
            // These act on this service's inherited session, not on the CRUD service instances
            // that the other methods create and open their own sessions on.
            AbortSession(identity);
        }

        /// <summary>
        /// Démarre une session de mise à jour
        /// </summary>
        public void SessionStart(IWSIdentity identity)
        {
            StartSession(identity);
        }

        /// <summary>
        /// Termine avec succès une session de mise à jour
        /// </summary>
        public void SessionEnd(IWSIdentity identity)
        {
            EndSession(identity);
        }

		/// <summary>
		/// Efface une clé d'accès
		/// </summary>
        public IDataResult<Int32> DeleteCatalogAccessRights(IWSIdentity identity, string fieldName, string fieldValue)
        {
            using (CatalogAccessRightsCRUDService catalogAccessRightsCRUDService = InnerServicesHelper.CatalogAccessRightsCRUDService())
            {
                // Data starts at 0 and is never changed in this method, so a caller can learn of a
                // failure but gets no count of deleted rows.
                DataResultService<Int32> dataResultService = new DataResultService<Int32>(0);

                // Rows must match both fieldName and fieldValue, and the helper adds the
                // FieldValue condition even when fieldValue is null.
                IList<IDataCatalogAccessRights> catalogAccessRightsDataList = DataCatalogAccessRightFieldNameExist(identity, catalogAccessRightsCRUDService, fieldName, fieldValue);

                if (catalogAccessRightsDataList != null && catalogAccessRightsDataList.Count > 0)
                {
                    // Each row gets its own session, so rows deleted before a failing one stay
                    // deleted. The cast throws if Select yields an element of another
                    // IDataCatalogAccessRights type.
                    foreach (DataCatalogAccessRights dataCatalogAccessRights in catalogAccessRightsDataList)
                    {
                        // démarre la transaction
                        catalogAccessRightsCRUDService.StartSession(identity);

                        IDataResult<Int32> result = catalogAccessRightsCRUDService.Delete(dataCatalogAccessRights);

                        // On failure the loop still goes on to the next row, so SetResult is
                        // called once for each failed delete.
                        if (result.IsError)
                        {
                            dataResultService.SetResult(result);
                            catalogAccessRightsCRUDService.AbortSession(identity);
                        }
                        else
                        {
                            catalogAccessRightsCRUDService.EndSession(identity);
                        }
                    }
                }

                return dataResultService;
            }
        }

		/// <summary>
		/// Met à jour l'accès d'une valeur
		/// </summary>
        public IDataResult<Int32> UpdateCatalogAccessRights(IWSIdentity identity, Int32 id, Boolean selected, String fieldValue)
        {
            using (CatalogAccessRightsCRUDService catalogAccessRightsCRUDService = InnerServicesHelper.CatalogAccessRightsCRUDService())
            {
                DataResultService<Int32> dataResultService = new DataResultService<Int32>(0);

                // Exactly one row with this ID is needed. None or several give null, and the
                // method then returns the zero result without an error.
                DataCatalogAccessRights catalogAccessRightsData = DataCatalogAccessRightIdExist(identity, catalogAccessRightsCRUDService, id);

                if (catalogAccessRightsData != null)
                {
                    catalogAccessRightsData.Selected = selected;
                    catalogAccessRightsData.FieldValue = fieldValue;

                    // démarre la transaction
                    catalogAccessRightsCRUDService.StartSession(identity);

                    IDataResult<Int32> result = catalogAccessRightsCRUDService.Update(catalogAccessRightsData);
                    if (result.IsError)
                    {
                        dataResultService.SetResult(result);
                        catalogAccessRightsCRUDService.AbortSession(identity);
                    }
                    else
                    {
                        catalogAccessRightsCRUDService.EndSession(identity);
                    }
                }

                return dataResultService;
            }
        }

		/// <summary>
		/// Vérifie l'existeance d'une id parmi les valeurs
		/// </summary>
		private Boolean CatalogAccessValueIDExists(IDataCatalogAccessRights dataCatalogAccessRights, ICatalogAccessTypeEntity[] catalogAccessTypeListEntity)
		{
			// A null or empty list yields false for every row, which is why VerifyAccessRights
			// then deletes them all.
			if (catalogAccessTypeListEntity != null && catalogAccessTypeListEntity.Length > 0)
			{
				foreach (ICatalogAccessTypeEntity catalogAccessTypeEntity in catalogAccessTypeListEntity)
				{
					// Values are scanned across all types, so a match under any type counts, and
					// the first match returns at once.
					foreach (ICatalogAccessValueEntity catalogAccessValueEntity in catalogAccessTypeEntity.CatalogAccessValues)
					{
						if (dataCatalogAccessRights.ValnetiaId == catalogAccessValueEntity.OxId)
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Verification si la valeurs existent dans CatalogAccessValue sinon on supprimé.
		/// </summary>
		public IResult VerifyAccessRights(IWSIdentity identity, CatalogAccessRightsCRUDService catalogAccessRightsCRUDService, ICatalogAccessTypeEntity[] catalogAccessTypeListEntity)
		{
			// No FieldName filter is passed, so the check covers rows of every field name, not
			// only the field the caller is updating.
			IList<IDataCatalogAccessRights> catalogAccessRightsDataList = catalogAccessRightsCRUDService.Select(identity, null, null, null);

			try
			{
				foreach (IDataCatalogAccessRights dataCatalogAccessRights in catalogAccessRightsDataList)
				{
					// A row stays only if its ValnetiaId equals the OxId of some value under any
					// type in the list.
					if (!CatalogAccessValueIDExists(dataCatalogAccessRights, catalogAccessTypeListEntity))
					{
						// A failing delete aborts its own session and returns the error at once.
						// Deletions ended in earlier iterations are not undone here, and the
						// remaining rows are left unchecked.
						catalogAccessRightsCRUDService.StartSession(identity);
						IDataResult<Int32> result = catalogAccessRightsCRUDService.Delete(dataCatalogAccessRights);

						if (result.IsError)
						{
							catalogAccessRightsCRUDService.AbortSession(identity);
							return result;
						}
						else
						{
							catalogAccessRightsCRUDService.EndSession(identity);
						}
					}
				}
			}
			finally
			{
				// The finally block frees the selected list both on the early error return and on
				// the normal path.
				ClassUtils.FreeAndNull(ref catalogAccessRightsDataList);
			}

			return ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// Met à jour les clés d'accès 
		/// PI16_2
		/// </summary>
        public IDataResult<Int32> UpdateCatalogAccessRights(IWSIdentity identity, String fieldName, String fieldValue, ICatalogAccessTypeEntity[] catalogAccessTypeListEntity)
        {
			using (CatalogAccessRightsCRUDService catalogAccessRightsCRUDService = InnerServicesHelper.CatalogAccessRightsCRUDService())
			{
				DataResultService<Int32> dataResultService = new DataResultService<Int32>(0);

				// Verification runs first and deletes every row whose ValnetiaId is not among the
				// given access values. With a null or empty type list nothing matches, so every
				// row is deleted before this method goes on.
				IResult result = VerifyAccessRights(identity, catalogAccessRightsCRUDService, catalogAccessTypeListEntity); 

				// When pruning fails, Data is still 0 and no add or rename is attempted.
				if (result.IsError)
				{
					dataResultService.SetResult(result);
					return dataResultService;
				}

				if (catalogAccessTypeListEntity != null && catalogAccessTypeListEntity.Length > 0)
				{
					// One counter covers both added and renamed rows. For three values where one
					// is new, one has a changed name and one is unchanged, Data ends at 2.
					Int32 counterNewElement = 0;

					foreach (ICatalogAccessTypeEntity catalogAccessTypeEntity in catalogAccessTypeListEntity)
					{
						foreach (ICatalogAccessValueEntity catalogAccessValueEntity in catalogAccessTypeEntity.CatalogAccessValues)
						{
							// The helper returns null unless exactly one row matches, so several
							// matching rows are handled like none and lead to an add. A null
							// fieldValue drops the FieldValue condition from the lookup.
							DataCatalogAccessRights catalogAccessRightsData = DataCatalogAccessRightExist(identity, catalogAccessRightsCRUDService, catalogAccessValueEntity.OxId.Value, fieldName, fieldValue);

							// N'existe pas, ajoute
							if (catalogAccessRightsData == null)
							{
								catalogAccessRightsData = (DataCatalogAccessRights)catalogAccessRightsCRUDService.NewDataCatalogAccessRights(identity);

								// copie les données de l'entité sur les données de la table
								CopyEntityToData(fieldName, fieldValue, catalogAccessTypeEntity, catalogAccessValueEntity, catalogAccessRightsData);

								// démarre la transaction
								catalogAccessRightsCRUDService.StartSession(identity);

								IDataResult<Int32> result2 = catalogAccessRightsCRUDService.Add(catalogAccessRightsData);
								// A failed add is passed to SetResult and the loop moves on, so
								// Data can keep counting later successes after an error.
								if (result2.IsError)
								{
									dataResultService.SetResult(result2);
									catalogAccessRightsCRUDService.AbortSession(identity);
								}
								else
								{
									/// Compte pour un élément ajouté.
									dataResultService.Data = ++counterNewElement;
									catalogAccessRightsCRUDService.EndSession(identity);
								}
							}
							// Existe, mais le nom est différent, met à jour
							else if (catalogAccessRightsData.Name != AccessRightName(catalogAccessTypeEntity, catalogAccessValueEntity))
							{
								// Met à jour le nom
								catalogAccessRightsData.Name = AccessRightName(catalogAccessTypeEntity, catalogAccessValueEntity);

								// démarre la transaction
								catalogAccessRightsCRUDService.StartSession(identity);

								IDataResult<Int32> result2 = catalogAccessRightsCRUDService.Update(catalogAccessRightsData);
								if (result2.IsError)
								{
									dataResultService.SetResult(result2);
									catalogAccessRightsCRUDService.AbortSession(identity);
								}
								else
								{
									/// Compte pour un élément mis à jour.
									dataResultService.Data = ++counterNewElement;
									catalogAccessRightsCRUDService.EndSession(identity);
								}
							}
						}
					}
				}

				return dataResultService;
			}
        }

		/// <summary>
		/// Met à jour les clés d'accès 
		/// </summary>
        public IDataResult<Int32> UpdateCatalogAccessRights(IWSIdentity identity, String fieldName, String oldFieldValue, String newFieldValue, ICatalogAccessTypeEntity[] catalogAccessTypeListEntity)
        {
			using (CatalogAccessRightsCRUDService catalogAccessRightsCRUDService = InnerServicesHelper.CatalogAccessRightsCRUDService())
			{
				DataResultService<Int32> dataResultService = new DataResultService<Int32>(0);

				// This is the same pruning as in the other overload, and it has the same effect
				// for a null or empty list.
				IResult result = VerifyAccessRights(identity, catalogAccessRightsCRUDService, catalogAccessTypeListEntity);

				if (result.IsError)
				{
					dataResultService.SetResult(result);
					return dataResultService;
				}

				if (catalogAccessTypeListEntity != null && catalogAccessTypeListEntity.Length > 0)
				{
					Int32 counterNewElement = 0;

					foreach (ICatalogAccessTypeEntity catalogAccessTypeEntity in catalogAccessTypeListEntity)
					{
						foreach (ICatalogAccessValueEntity catalogAccessValueEntity in catalogAccessTypeEntity.CatalogAccessValues)
						{
							// Rows are found under oldFieldValue. Values with no such row are
							// skipped, never added, so this overload only moves existing rows to
							// newFieldValue.
							DataCatalogAccessRights catalogAccessRightsData = DataCatalogAccessRightExist(identity, catalogAccessRightsCRUDService, catalogAccessValueEntity.OxId.Value, fieldName, oldFieldValue);

							// Existe
							if (catalogAccessRightsData != null)
							{
								// Met à jour la valeur
								catalogAccessRightsData.FieldValue = newFieldValue;

								// démarre la transaction
								catalogAccessRightsCRUDService.StartSession(identity);

								IDataResult<Int32> result2 = catalogAccessRightsCRUDService.Update(catalogAccessRightsData);
								if (result2.IsError)
								{
									dataResultService.SetResult(result2);
									catalogAccessRightsCRUDService.AbortSession(identity);
								}
								else
								{
									/// Compte pour un élément mis à jour.
									dataResultService.Data = ++counterNewElement;
									// Data counts successful updates only. After a failed update
									// the counter is not advanced.
									catalogAccessRightsCRUDService.EndSession(identity);
								}
							}
						}
					}
				}

				return dataResultService;
			}
        }

		/// <summary>
		/// Recherche si un accès existe déjà 
		/// </summary>
		private static DataCatalogAccessRights DataCatalogAccessRightExist(IWSIdentity identity, CatalogAccessRightsCRUDService catalogAccessRightsCRUDService, Int32 accessValueID, String fieldName, String fieldValue)
		{
			// The FieldValue expression is built and disposed in every call, but it is joined into
			// the criteria only when fieldValue is not null.
			using (ITCEqualExpression equalExpressionAccess = new ITCEqualExpression("ValnetiaID", accessValueID))
			{
				using (ITCEqualExpression equalExpressionField = new ITCEqualExpression("FieldName", fieldName))
				{
					using (ITCEqualExpression equalExpressionValue = new ITCEqualExpression("FieldValue", fieldValue))
					{
						using (ITCAndJunction andJunctionParent = new ITCAndJunction())
						{
							andJunctionParent.Add(equalExpressionAccess);
							andJunctionParent.Add(equalExpressionField);

							if (fieldValue != null)
							{
								andJunctionParent.Add(equalExpressionValue);
							}

							IList<IDataCatalogAccessRights> catalogAccessRightsDataList  = catalogAccessRightsCRUDService.Select(identity, andJunctionParent, null, null);

							// Zero matches and more than one match both end in null, so callers
							// cannot tell them apart.
							if (catalogAccessRightsDataList.Count == 1)
							{								
								return (DataCatalogAccessRights)catalogAccessRightsDataList[0];
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Recherche si un accès existe déjà à partir de son Id
		/// </summary>
		private static DataCatalogAccessRights DataCatalogAccessRightIdExist(IWSIdentity identity, CatalogAccessRightsCRUDService catalogAccessRightsCRUDService, Int32 id)
		{
			// The lookup is by the ID column alone, and a row is returned only for a single match.
			using (ITCEqualExpression equalExpressionId = new ITCEqualExpression("ID", id))
			{
				IList<IDataCatalogAccessRights> catalogAccessRightsDataList = catalogAccessRightsCRUDService.Select(identity, equalExpressionId, null, null);

				if (catalogAccessRightsDataList.Count == 1)
				{
					return (DataCatalogAccessRights)catalogAccessRightsDataList[0];
				}
			}

			return null;
		}

		/// <summary>
		/// Recherche si un accès existe déjà 
		/// </summary>
		private static IList<IDataCatalogAccessRights> DataCatalogAccessRightFieldNameExist(IWSIdentity identity, CatalogAccessRightsCRUDService catalogAccessRightsCRUDService, String fieldName, String fieldValue)
		{
			using (ITCEqualExpression equalExpressionField = new ITCEqualExpression("FieldName", fieldName))
			{
				using (ITCEqualExpression equalExpressionValue = new ITCEqualExpression("FieldValue", fieldValue))
				{
					using (ITCAndJunction andJunctionParent = new ITCAndJunction())
					{
						andJunctionParent.Add(equalExpressionField);
						// Unlike DataCatalogAccessRightExist, the FieldValue condition is always
						// added here, even for a null fieldValue.
						andJunctionParent.Add(equalExpressionValue);

						IList<IDataCatalogAccessRights> catalogAccessRightsDataList = catalogAccessRightsCRUDService.Select(identity, andJunctionParent, null, null);

						// The list is returned without being freed, unlike the lists released with
						// ClassUtils.FreeAndNull elsewhere in this class.
						return catalogAccessRightsDataList;
					}
				}
			}
		}

        /// <summary>
        /// Récupère les catalogAccessValues distincts de la liste des droits d'accès des catalogues
        /// </summary>
        public IList<IDataCatalogAccessRights> FindAccessFieldValues(IWSIdentity identity, String fieldName)
        {
            DataResultService<String> dataResultService = new DataResultService<String>();

            using (CatalogAccessRightsCRUDService catalogAccessRightsCRUDService = InnerServicesHelper.CatalogAccessRightsCRUDService())
            {			
                using (ITCEqualExpression totalExpression = new ITCEqualExpression("FieldName", fieldName))
                {
                    // Every row for fieldName is returned as Select gives it, and no distinct
                    // filtering is done here.
                    return catalogAccessRightsCRUDService.Select(identity, totalExpression, null, null);
                }
            }
        }

		/// <summary>
		/// Récupère la liste des accès garantissant les droits d'accès des catalogues
		/// </summary>
        public IDataResult<String> FindAccessRights(IWSIdentity identity, String fieldName, String fieldValue, ICatalogAccessTypeEntity[] catalogAccessTypeListEntity)
        {
            // Data is not assigned when the type list is null or empty, so the result then carries
            // whatever DataResultService holds by default.
            DataResultService<String> dataResultService = new DataResultService<String>();

			if (catalogAccessTypeListEntity != null && catalogAccessTypeListEntity.Length > 0)
			{
				using (CatalogAccessRightsCRUDService catalogAccessRightsCRUDService = InnerServicesHelper.CatalogAccessRightsCRUDService())
				{
					// FieldName = fieldName and Selected = true
					using (ITCEqualExpression fieldNameExpression = new ITCEqualExpression("FieldName", fieldName))
					{
						using (ITCEqualExpression selectedExpression = new ITCEqualExpression("Selected", true))
						{
							using (ITCAndJunction andJunction = new ITCAndJunction())
							{
								andJunction.Add(fieldNameExpression);
								andJunction.Add(selectedExpression);

								IList<IDataCatalogAccessRights> catalogAccessRightsList = catalogAccessRightsCRUDService.Select(identity, andJunction, null, null);

								try
								{
									foreach (IDataCatalogAccessRights catalogAccessRightsData in catalogAccessRightsList)
									{
										// FieldValue is compared in memory with the string ==
										// operator, which is ordinal and treats two nulls as
										// equal. The query itself filters only on FieldName and
										// Selected.
										if (catalogAccessRightsData.FieldValue == fieldValue)
										{
											if (CatalogAccessValueIDExists(catalogAccessRightsData, catalogAccessTypeListEntity))
											{
												// String concatenation treats a null Data as empty,
												// so matching ids 12 and 40 give "[12][40]", in
												// Select order.
												dataResultService.Data = dataResultService.Data + "[" + catalogAccessRightsData.ValnetiaId.ToString() + "]";
											}
										}
									}
								}
								finally
								{
									ClassUtils.FreeAndNull(ref catalogAccessRightsList);
								}
							}
						}
					}
				}
			}

			return dataResultService;
        }

		#region Utility methods

		/// <summary>
		/// Nom du droit d'accès à partir du catalogue et de l'accès
		/// </summary>
		private String AccessRightName(ICatalogAccessTypeEntity catalogAccessTypeEntity, ICatalogAccessValueEntity catalogAccessValueEntity)
		{
			// For a type named Region and a value named North the name is "Region : North". The
			// first bulk update compares stored names with this string to decide whether to rename
			// a row.
			return catalogAccessTypeEntity.Name + " : " + catalogAccessValueEntity.Name;
		}

		/// <summary>
		/// Copie les propriétés de l'entité sur l'entité de données
		/// </summary>
		private void CopyEntityToData(String fieldName, String fieldValue, ICatalogAccessTypeEntity catalogAccessTypeEntity, ICatalogAccessValueEntity catalogAccessValueEntity, DataCatalogAccessRights dataCatalogAccessRights)
		{
			// Selected is not set here, so a new row keeps whatever NewDataCatalogAccessRights
			// gave it. ValnetiaId is the id that CatalogAccessValueIDExists and the lookups match
			// on.
			dataCatalogAccessRights.AccessTypeID = catalogAccessTypeEntity.OxId.Value;
			dataCatalogAccessRights.ValnetiaId = catalogAccessValueEntity.OxId.Value;
			dataCatalogAccessRights.Name = AccessRightName(catalogAccessTypeEntity, catalogAccessValueEntity);
			dataCatalogAccessRights.FieldName = fieldName;
			dataCatalogAccessRights.FieldValue = fieldValue;
		}

		#endregion

    }
}
