/*
 * After the query runs, deletes every SyncTablesAnnexe row that shares the handled SyncTables
 * row's table name, ValnetiaId and AccountsId, so the extra blocks stored beside that row go with
 * it. A failed delete sets Cancel but does not stop the loop, and the remaining rows are still
 * deleted. The Before step does nothing.
 */
using Ox.Sys.OxServices;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.Sys.OxServices.Contracts;
using Ox.WinCRUDServices.Services;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;

namespace Ox.WinCRUDServices.Triggers
{
	/// <summary>
	/// Trigger de suppression des SyncTablesAnnexe liées à une SyncTables
	/// </summary>
	public sealed class TriggerSyncTables : ITCAbstractHandlerQuery
	{
		#region Methods Protected...

		/// <summary>
		/// Méthode HandlerBefore
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="args">paramètres de l'event ITCHandlerQueryArgs</param>
		protected override void Handler(object sender, ITCHandlerQueryArgs args)
		{
			// HandlerParam must implement IDataSyncTables and IValnetiaData, otherwise the casts
			// throw.
			IDataSyncTables dataSyncTables = (IDataSyncTables) args.HandlerParam;

			StepExecuteMode step = args.StepMode;

			switch (step)
			{
				case StepExecuteMode.Before:
					break;
				case StepExecuteMode.After:

					using ( var syncTablesAnnexeCRUDService = new SyncTablesAnnexeCRUDService() )
					using ( var critTableName = new ITCEqualExpression( "TableName", dataSyncTables.TableName ) )
					using ( var critValnetiaId = new ITCEqualExpression( "ValnetiaID", dataSyncTables.ValnetiaId ) )
					using ( var critAccountsId = new ITCEqualExpression( "AccountsId", ( ( IValnetiaData ) dataSyncTables ).AccountsId ) )
					{
						// The three conditions are joined with AND, so annexe rows of another
						// account with the same table name and Id are kept.
						using ( var iitcCritere = new ITCAndJunction( critValnetiaId, critTableName, critAccountsId ) )
						{
							var listDataSyncTablesAnnexe = syncTablesAnnexeCRUDService.Select( iitcCritere );

							if (CollectionUtils.IsElementListe(listDataSyncTablesAnnexe))
							{
								foreach (var itemDataSyncTablesAnnexe in listDataSyncTablesAnnexe)
								{
									// Supprime la ligne de sauvegarde
									IDataResult<int> result = syncTablesAnnexeCRUDService.Delete(itemDataSyncTablesAnnexe);

									// Each failure replaces the previous ErrorTag, so only the
									// last failed delete's status code and details remain.
									if (result.IsError)
									{
										args.Cancel = true;

										IResult errorResult = new ResultService
										{
											StatusCode = result.StatusCode,
											ErrorDetails = result.ErrorDetails
										};

										args.ErrorTag = errorResult;
									}
								}
							}
						}
					}

					break;
			}
		}

		#endregion
	}
}
