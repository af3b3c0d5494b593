using Ox.Sys.OxServices;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices.Services;

namespace Ox.WinCRUDServices.Triggers
{
	/// <summary>
	/// Trigger de sauvegarde de DataProductExt
	/// </summary>
	public sealed class TriggerProductExtSyncTables : ITCAbstractHandlerQuery
	{
		#region Methods Internal...

		/// <summary>
		/// Same logic as the user trigger, keyed on the product id under the table name "Products".
		/// </summary>
		internal IDataResult<int> UpdateSyncData(DataProductExt dataProductExt, string xmlCut)
		{
			using ( var syncTablesCRUDService = new SyncTablesCRUDService() )
			{
				var compInnerExp = new ITCEqualExpression("TableName", "Products");
				var compExp = new ITCEqualExpression("ValnetiaID", dataProductExt.ProductID);
				var critExp = new ITCAndExpression(compInnerExp, compExp);

				var listDataSyncTables = syncTablesCRUDService.Select( dataProductExt.Identity, critExp );

				if (CollectionUtils.IsElementListe(listDataSyncTables))
				{
					IDataSyncTables dataSyncTables = listDataSyncTables[0];

					// La chaine passée en paramètre n'est pas renseignée, on restaure les informations intégrer de la collection
					if (STRUtils.IsNullOrEmpty(xmlCut))
						dataSyncTables.DataToSynchronize = dataProductExt.XmlProductEntity;
					else
					{
						// Sinon on met à jour les nouvelles données
						dataSyncTables.DataToSynchronize = xmlCut;
					}

					// ProductID is nullable; Value throws if it is null, so a product id is
					// required here.
					dataSyncTables.ValnetiaId = dataProductExt.ProductID.Value;

					// Met à jour, la sauvegarde pour la propagation
					return syncTablesCRUDService.Update(dataSyncTables);
				}

				// Si c'est le cas, on crée une instance "SyncTables"

				IDataSyncTables syncTables = syncTablesCRUDService.NewSyncTables( dataProductExt.Identity );

				syncTables.ValnetiaId = dataProductExt.ProductID.Value;
				syncTables.TableName = "Products";

				// La chaine passée en paramètre n'est pas renseignée, on restaure les informations intégrer de la collection
				if (STRUtils.IsNullOrEmpty(xmlCut))
					syncTables.DataToSynchronize = dataProductExt.XmlProductEntity;
				else
				{
					// Sinon on ajoute les nouvelles données
					syncTables.DataToSynchronize = xmlCut;
				}

				// Met à jour, la sauvegarde pour la propagation
				return syncTablesCRUDService.Add(dataProductExt.Identity, syncTables);
			}
		}

		/// <summary>
		/// Inserts one overflow chunk for a product; every call creates a new row.
		/// </summary>
		internal IDataResult<int> UpdateSyncDataAnnexe(DataProductExt dataProductExt, string xmlCut)
		{
			using (var syncTablesCRUDService = new SyncTablesAnnexeCRUDService())
			{
				// Si c'est le cas, on crée une instance "SyncTables"
				var syncTables = syncTablesCRUDService.NewSyncTables( dataProductExt.Identity );

				syncTables.ValnetiaId = dataProductExt.ProductID.Value;
				syncTables.TableName = "Products";
				syncTables.DataToSynchronize = xmlCut;

				// Met à jour, la sauvegarde pour la propagation
				return syncTablesCRUDService.Add( syncTables );
			}
		}
		#endregion
		#region Methods Protected...

		/// <summary>
		/// Méthode HandlerBefore
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="args">paramètres de l'event ITCHandlerQueryArgs</param>
		protected override void Handler(object sender, ITCHandlerQueryArgs args)
		{
			DataProductExt dataProductExt = (DataProductExt) args.HandlerParam;

			StepExecuteMode step = args.StepMode;

			switch (step)
			{
					case StepExecuteMode.Before:
					break;
				case StepExecuteMode.After:

					// Only products flagged for synchronisation are copied.
					if (dataProductExt.SyncData)
					{
						// Existing chunks are removed first so a shorter XML leaves no stale
						// chunks behind.
						using (var syncTablesCRUDService = new SyncTablesAnnexeCRUDService())
						{
							var critTableName = new ITCEqualExpression("TableName", "Products");
							var critValnetiaId = new ITCEqualExpression("ValnetiaID", dataProductExt.ProductID);

							ITCAndExpression andExpression = new ITCAndExpression(critTableName, critValnetiaId);

							var listDataSyncTables = syncTablesCRUDService.Select( dataProductExt.Identity, andExpression );

							foreach (IDataSyncTablesAnnexe dataSyncTables in listDataSyncTables)
							{
								// Supprime la ligne de sauvegarde
								IDataResult<int> result = syncTablesCRUDService.Delete(dataSyncTables);

								if (result.IsError)
								{
									args.Cancel = true;

									IResult errorResult = new ResultService();
									errorResult.SetResult(result);

									args.ErrorTag = errorResult;
								}
							}
						}

						// 4000 c'est la taille pour des données FIXE dans la DataBase;
						if (!STRUtils.IsNullOrEmpty(dataProductExt.XmlProductEntity) && dataProductExt.XmlProductEntity.Length > 4000)
						{
							// Rechercher les xml de premier niveau renvoi 4000 - 15, taille maximum et ne coupe pas @#@ c'est fait !!!
							var arrayStrig = STRUtils.StringToArrayString(dataProductExt.XmlProductEntity, 4000 );

							// Le premier élément du tableau est la table 
							if (!STRUtils.IsNullOrEmpty(arrayStrig[0]))
							{
								IDataResult<int> resultTrigger = UpdateSyncData(dataProductExt, arrayStrig[0]);

								if (resultTrigger.IsError)
								{
									args.Cancel = true;

									IResult errorResult = new ResultService();
									errorResult.SetResult(resultTrigger);

									args.ErrorTag = errorResult;
								}

								// Le reste sont des blocs pour la table syncTablesAnnexeCRUDService
								for (int i = 1; i < arrayStrig.Length; i++)
								{
									if (!STRUtils.IsNullOrEmpty(arrayStrig[i]))
									{
										resultTrigger = UpdateSyncDataAnnexe(dataProductExt, arrayStrig[i]);

										if (resultTrigger.IsError)
										{
											args.Cancel = true;

											IResult errorResult = new ResultService();
											errorResult.SetResult(resultTrigger);

											args.ErrorTag = errorResult;
										}
									}
								}
							}
						}
						else
						{
							IDataResult<int> resultTrigger = UpdateSyncData( dataProductExt, null );

							if ( resultTrigger.IsError )
							{
								args.Cancel = true;

								IResult errorResult = new ResultService();
								errorResult.SetResult( resultTrigger );

								args.ErrorTag = errorResult;
							}
						}
					}
					break;
			}
		}
		#endregion
	}
}
