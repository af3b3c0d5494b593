/*
 * Adds the CreateProducts bit column to SageFRExportOrdersSettings when it is missing. Init asks
 * information_schema whether that column exists and stores the result in _Exists. Execute then
 * either runs the ALTER TABLE or returns success at once. The two calls share only that flag, so
 * Execute relies on Init having run first on the same instance.
 */
#region Usings

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

#endregion

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _4_95_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
	{
		#region Constantes

		private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='CreateProducts'";
		private const string cst_AlterAddCreateProducts = "ALTER TABLE [SageFRExportOrdersSettings] ADD [CreateProducts] bit";

		#endregion

		#region Variables

		/// <summary>
		/// Set only by Init and false by default, so without Init the column is always treated as
		/// absent.
		/// </summary>
		private bool _Exists;

		#endregion

		#region Initialisation

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			// Vérification si la colonne existe
			using (var request = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// Only a scalar that is a boxed int equal to 1 marks the column as present; null
				// or 0 keeps the ALTER pending.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;
				if (result != null && result == 1)
				{
					this._Exists = true;
				}
			}
			return ResultServiceHelper.NewResultOK();
		}

		#endregion

		#region Méthode Override

		/// <summary>
		/// Mise à jour de d'une table.
		/// </summary> 
		/// <param name="sender">L'object sender</param> 
		/// <param name="args">Les paramètres de la callback.</param> 
		/// <returns>Le résultat de l'opération.</returns> 
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!this._Exists)
			{
				using (var request = new ITCSQLCommande(cst_AlterAddCreateProducts, CommandType.Text, ITCTypeRequete.Text))
				{
					// A nonzero return is success, and 0 becomes an ErrorUpdatingDatabase result
					// rather than an exception.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						return ResultServiceHelper.NewResultOK();
					}
					return ResultServiceHelper.NewError(DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
				}
			}
			else
			{
				return ResultServiceHelper.NewResultOK();
			}
		}

		#endregion

	}
}
