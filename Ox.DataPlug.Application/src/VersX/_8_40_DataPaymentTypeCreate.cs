using System;
using System.Data;
using System.Linq;

using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Classe permettant la mis à jour de la base de donnée vers la version 8.40.
	/// </summary>
	internal sealed class _8_40_DataPaymentTypeCreate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// Filled by Init and read by Execute. While it is false, Execute creates the table and
		/// both indexes.
		/// </summary>
		private Boolean _Exists = false;

		/// <summary>
		/// Returns 1 or 0 through CASE, so the scalar is always an integer and never a row count.
		/// </summary>
		private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'PaymentType')) then 1 else 0 end";

		/// <summary>
		/// ID is an identity primary key. AccountsID, ValnetiaID, Name, Created and Modified are
		/// required, and the rest are optional.
		/// </summary>
		private const string CST_CREATE_PaymentType = @"CREATE TABLE PaymentType(
	                                                            [ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	                                                            [AccountsID] [int] NOT NULL,
	                                                            [ValnetiaID] [int] NOT NULL,
	                                                            [Name] [nvarchar](100) NOT NULL,
	                                                            [Created] [datetime] NOT NULL,
	                                                            [Modified] [datetime] NOT NULL,
	                                                            [SentToValnetia] [datetime] NULL,
	                                                            [ExternalID] [nvarchar](20) NULL,
	                                                            [ExternalPaymentTypeID] [int] NULL,
	                                                            [ExternalPaymentTypeName] [nvarchar](35) NULL,
	                                                            [IsDefault] [bit] NULL)";
      
		/// <summary>
		/// The index lists ACCOUNTSID and VALNETIAID. The column list for PaymentType above has
		/// ValnetiaID but no ValnetiaID.
		/// </summary>
		private const string CreateIndexValnetiaID = @"CREATE INDEX IDX_ACCOUNTSID_VALNETIAID  ON PaymentType  (ACCOUNTSID, VALNETIAID)";
		/// <summary>
		/// Name is nvarchar(100), so (AccountsID, Name) fits within the index key size limits of
		/// SQL Server.
		/// </summary>
		private const string CreateIndexName = @"CREATE INDEX IDX_ACCOUNTSID_NAME  ON PaymentType  (ACCOUNTSID, NAME)";

		/// <summary>
		/// Initialise une instance de la classe <see cref="_8_40_DataPaymentTypeCreate" />
		/// </summary>
		public _8_40_DataPaymentTypeCreate()
			: base()
		{
		}

		/// <summary>
		/// Initialisation de l'élément
		/// </summary>
		/// <param name="sender">Object à l'origine de l'appel</param>
		/// <param name="args">Arguments pour la mise à jour</param>
		/// <returns>Une liste d'erreurs</returns>
		public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande l_SQLCommande = new ITCSQLCommande(_8_40_DataPaymentTypeCreate.cst_TableExists, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
			{
				// A result that is null or not an Int32 leaves l_K null. The comparison below then
				// gives false, and the table is created.
				Int32? l_K = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, l_SQLCommande) as Int32?;

				_Exists = l_K == 1 ? true : false;
			}

			return ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// Exécute la mis à jour de la base de donnée
		/// </summary>
		/// <param name="sender">Object à l'origine de l'appel</param>
		/// <param name="args">Arguments pour la mise à jour</param>
		/// <returns>Une liste d'erreurs</returns>
		public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
		{
			// The order is fixed: the table first, then each index. An index cannot be built
			// before its table exists.
			if (_Exists == false)
			{
				using (ITCSQLCommande l_SQLCreatePaymentType = new ITCSQLCommande(_8_40_DataPaymentTypeCreate.CST_CREATE_PaymentType, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
				{
					// A zero return from the CREATE TABLE, or from either CREATE INDEX, ends the
					// chain with the error below. Objects already created are not removed.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCreatePaymentType) != 0)
					{
						using (ITCSQLCommande l_SQLCommandeAccounts = new ITCSQLCommande(_8_40_DataPaymentTypeCreate.CreateIndexValnetiaID, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCommandeAccounts) != 0)
							{
								using (ITCSQLCommande l_SQLCommandeAccounts2 = new ITCSQLCommande(_8_40_DataPaymentTypeCreate.CreateIndexName, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCommandeAccounts2) != 0)
									{
										return ResultServiceHelper.NewResultOK();
									}
								}
							}
						}
					}
				}
				// Reached when any statement in the chain returns 0.
				return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
			}
			return ResultServiceHelper.NewResultOK();
		}
	}
}
