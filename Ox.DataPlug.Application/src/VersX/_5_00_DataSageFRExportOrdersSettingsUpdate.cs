/*
 * Adds UseCustomerWarehouse, a bit, and DefaultProductGroup, a nullable nvarchar(15), to
 * SageFRExportOrdersSettings. Init checks information_schema for UseCustomerWarehouse and records
 * the outcome in _Exists. Execute runs afterwards on the same instance: when the flag is set it
 * only reports success, and otherwise it runs the two ALTER statements in order.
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
	internal sealed class _5_00_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
	{
		#region Constantes

		/// <summary>
		/// Only UseCustomerWarehouse is probed. Its presence is taken to mean DefaultProductGroup
		/// is present too, so Execute then adds neither column.
		/// </summary>
		private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='UseCustomerWarehouse'";
		private const string cst_AlterAddColUseCustomerWarehouse = "ALTER TABLE [SageFRExportOrdersSettings] ADD [UseCustomerWarehouse] bit";
		private const string cst_AlterAddColDefaultProductGroup = "ALTER TABLE [SageFRExportOrdersSettings] ADD DefaultProductGroup nvarchar(15) NULL";

		#endregion

		#region Variables

		private bool _Exists;

		#endregion

		#region Initialisation

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			// Vérification si la colonne existe
			using (var request = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// A non-int scalar becomes null through as int?, which leaves _Exists false just
				// as a count of 0 does.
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
				using (var request = new ITCSQLCommande(cst_AlterAddColUseCustomerWarehouse, CommandType.Text, ITCTypeRequete.Text))
				{
					// DefaultProductGroup is added only after the first ALTER returns nonzero. A 0
					// from either statement reaches the error return shared by both.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						using (var request2 = new ITCSQLCommande(cst_AlterAddColDefaultProductGroup, CommandType.Text, ITCTypeRequete.Text))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request2) != 0)
							{
								return ResultServiceHelper.NewResultOK();
							}
						}
					}
					return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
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
