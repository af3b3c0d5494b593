/*
 * After the query runs, removes the saved SyncTables row of the user passed as the handler
 * parameter. The row is found by table name "Users", the user's Id and its AccountsId. A failed
 * delete sets Cancel on the event arguments and puts the status code and error details in
 * ErrorTag. The Before step does nothing.
 */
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
	/// Trigger de suppression de la sauvegarde SyncTables d'un utilisateur
	/// </summary>
	public sealed class TriggerDeleteUserSyncTables : ITCAbstractHandlerQuery
	{
		#region Methods Protected...

		/// <summary>
		/// Méthode HandlerBefore
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="args">paramètres de l'event ITCHandlerQueryArgs</param>
		protected override void Handler(object sender, ITCHandlerQueryArgs args)
		{
			// HandlerParam must be a DataUser, otherwise this cast throws.
			DataUser dataUser = (DataUser) args.HandlerParam;

			StepExecuteMode step = args.StepMode;

			switch (step)
			{
				case StepExecuteMode.Before:
					break;
				case StepExecuteMode.After:

					using ( var syncTablesCRUDService = new SyncTablesCRUDService() )
					using ( var critTableName = new ITCEqualExpression( "TableName", "Users" ) )
					using ( var critValnetiaId = new ITCEqualExpression( "ValnetiaID", dataUser.Id ) )
					using ( var critAccountsId = new ITCEqualExpression( "AccountsId", dataUser.AccountsId ) )
					{
						// All three conditions must match, so a row saved for the same Id under
						// another account is left alone.
						var iitcCritere = new ITCAndJunction( critValnetiaId, critTableName, critAccountsId );

						var listDataSyncTables = syncTablesCRUDService.Select( iitcCritere );

						if (CollectionUtils.IsElementListe(listDataSyncTables))
						{
							// Only the first matching row is deleted; any further match stays in
							// the table.
							IDataSyncTables dataSyncTables = listDataSyncTables[0];

							// Supprime la ligne de sauvegarde
							IDataResult<int> result = syncTablesCRUDService.Delete(dataSyncTables);

							if ( result.IsError )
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
					break;
			}
		}

		#endregion
	}
}
