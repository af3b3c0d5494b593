/*
 * Adds two columns to the Accounts table: DiscountRuleComputeMode, a nullable tinyint, and
 * SyncDiscountRuleComputeMode, a bit. Init probes information_schema for DiscountRuleComputeMode
 * only and keeps the answer in _Exists. Execute skips all work when the flag is set; otherwise it
 * runs the two ALTER TABLE statements one after the other. Success needs both statements to return
 * a nonzero value.
 */
#region Usings

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

#endregion

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _5_00_DataAccountUpdate : AbstractDbVerXCallBack
	{
		#region Constantes

		private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='DiscountRuleComputeMode'";
		/// <summary>
		/// The presence of this column alone stands for both, so SyncDiscountRuleComputeMode is
		/// never checked on its own.
		/// </summary>
		private const string cst_AlterColDiscountRuleComputeMode = "ALTER TABLE Accounts ADD DiscountRuleComputeMode [tinyint] NULL";
		private const string cst_AlterColSyncDiscountRuleComputeMode = "ALTER TABLE Accounts ADD SyncDiscountRuleComputeMode [bit]";


		#endregion

		#region Variables

		private bool _Exists;

		#endregion

		#region Initialisation

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			// Vérification si la colonne existe
			using (var request = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Text))
			{
				// Count(1) over the filtered columns view gives 1 when the column is present and 0
				// when it is not, and only 1 sets _Exists.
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
		/// Mise à jour de la table Accounts
		/// </summary> 
		/// <param name="sender">L'object sender</param> 
		/// <param name="args">Les paramètres de la callback.</param> 
		/// <returns>Le résultat de l'opération.</returns> 
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!this._Exists)
			{
				using (var request = new ITCSQLCommande(cst_AlterColDiscountRuleComputeMode, System.Data.CommandType.Text, ITCTypeRequete.Text))
				{
					// The second ALTER is attempted only after the first returns nonzero. A zero
					// from either one falls out of the nested blocks to the shared error return
					// below.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						using (var request2 = new ITCSQLCommande(cst_AlterColSyncDiscountRuleComputeMode, System.Data.CommandType.Text, ITCTypeRequete.Text))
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
