/*
 * Adds ten nullable nvarchar(255) CustomFieldRecord columns to Users. Init counts matching column
 * names in information_schema and sets _Exists when the count is 9. Execute does nothing when the
 * flag is set. Otherwise it runs the ten ADD statements of CommandList in numeric order and
 * returns ErrorUpdatingDatabase at the first one whose ExecuteNonQuery count is zero.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _9_20_DataUsersUpdate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// False by default and set only by Init. Execute on an instance whose Init has not run, or
		/// could not read the count as an int, therefore attempts every ADD.
		/// </summary>
		private bool _Exists;

		/// <summary>
		/// COUNT over a non-null constant counts every matching row. The OR list names nine
		/// columns, so the result ranges from 0 to 9.
		/// </summary>
		private const string cst_ColumnsExists = @"select Count(16) from information_schema.columns where table_name = 'Users' 
														and (   Column_Name='CustomFieldRecord1' 
														 or Column_Name='CustomFieldRecord2' 
														 or Column_Name='CustomFieldRecord4'
														 or Column_Name='CustomFieldRecord5'
														 or Column_Name='CustomFieldRecord6'
														 or Column_Name='CustomFieldRecord7'
														 or Column_Name='CustomFieldRecord8'
														 or Column_Name='CustomFieldRecord9'
														 or Column_Name='CustomFieldRecord10')";

		private const string cst_AlterAddCustomFieldRecord1 = "ALTER TABLE Users ADD CustomFieldRecord1 [nvarchar] (255) NULL";
		private const string cst_AlterAddCustomFieldRecord2 = "ALTER TABLE Users ADD CustomFieldRecord2 [nvarchar] (255) NULL";
		private const string cst_AlterAddCustomFieldRecord3 = "ALTER TABLE Users ADD CustomFieldRecord3 [nvarchar] (255) NULL";
		private const string cst_AlterAddCustomFieldRecord4 = "ALTER TABLE Users ADD CustomFieldRecord4 [nvarchar] (255) NULL";
		private const string cst_AlterAddCustomFieldRecord5 = "ALTER TABLE Users ADD CustomFieldRecord5 [nvarchar] (255) NULL";
        private const string cst_AlterAddCustomFieldRecord6 = "ALTER TABLE Users ADD CustomFieldRecord6 [nvarchar] (255) NULL";
        private const string cst_AlterAddCustomFieldRecord7 = "ALTER TABLE Users ADD CustomFieldRecord7 [nvarchar] (255) NULL";
        private const string cst_AlterAddCustomFieldRecord8 = "ALTER TABLE Users ADD CustomFieldRecord8 [nvarchar] (255) NULL";
        private const string cst_AlterAddCustomFieldRecord9 = "ALTER TABLE Users ADD CustomFieldRecord9 [nvarchar] (255) NULL";
		private const string cst_AlterAddCustomFieldRecord10 = "ALTER TABLE Users ADD CustomFieldRecord10 [nvarchar] (255) NULL";

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnsExists))
			{
				int? nb;
				if ((nb = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?) != null)
				{
					// Only an exact count of 9 sets the flag. For example, a count of 4 leaves it
					// false, and Execute then tries all ten ADDs.
					if (nb == 9)
					{ // Les colonnes existent déjà
						_Exists = true;
					}
				}
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				foreach (ITCSQLCommande command in CommandList())
				{
					// Columns added before a zero return stay in the table, and the remaining ADDs
					// are skipped.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
					{
						return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
					}
				}
				return ResultServiceHelper.NewResultOK();
			}
			return ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// The order here is the order Execute applies the statements, CustomFieldRecord1 through
		/// CustomFieldRecord10.
		/// </summary>
		private List<ITCSQLCommande> CommandList()
		{
			List<ITCSQLCommande> result = new List<ITCSQLCommande>();
			result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord1));
			result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord2));
			result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord3));
			result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord4));
			result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord5));
            result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord6));
            result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord7));
            result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord8));
            result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord9));
			result.Add(new ITCSQLCommande(cst_AlterAddCustomFieldRecord10));
			return result;
		}
	}
}
