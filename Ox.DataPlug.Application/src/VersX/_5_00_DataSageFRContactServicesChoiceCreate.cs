/*
 * Creates the SageFRContactServicesChoice table when no table of that name exists. Init runs a
 * CASE over EXISTS on information_schema.tables, which yields 1 or 0, and stores a match in
 * _Exists. Execute then either issues the CREATE TABLE or returns success with nothing changed.
 * Init has to precede Execute on the same instance, because the flag defaults to false.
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
	internal sealed class _5_00_DataSageFRContactServicesChoiceCreate : AbstractDbVerXCallBack
	{
		#region Variables

		private bool _Exists;

		#endregion

		#region Constantes

		private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'SageFRContactServicesChoice')) then 1 else 0 end";
		/// <summary>
		/// ID is an identity primary key starting at 1 and stepping by 1, so inserts leave it out.
		/// AccountsID and Number are required, and Name is optional up to 35 characters. The
		/// embedded tabs and line breaks are only whitespace to SQL.
		/// </summary>
		private const string CST_CREATE_DataSageFRContactServicesChoice = "CREATE TABLE SageFRContactServicesChoice (\r\n" +
						"\t                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,\r\n" +
						"\t                                                AccountsID int NOT NULL,\r\n" +
						"\t                                                Number int NOT NULL,\r\n" +
						"\t                                                Name nvarchar(35) NULL,\r\n" +
                        "                                                    Include [bit])";

		#endregion

		#region Initialisation

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			// Vérification si la table existe
			using (var request = new ITCSQLCommande(cst_TableExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// The CASE always yields an int, so the cast gives 1 or 0 here, and only 1 marks
				// the table as present.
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

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!this._Exists)
			{
				using (var request = new ITCSQLCommande(CST_CREATE_DataSageFRContactServicesChoice, CommandType.Text, ITCTypeRequete.Text))
				{
					// A nonzero return from the CREATE counts as success, and 0 yields the
					// ErrorUpdatingDatabase result.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						return ResultServiceHelper.NewResultOK();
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
