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
	/// Classe permettant la mis à jour de la base de donnée vers la version 8.30.
	/// </summary>
	internal sealed class _8_30_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
	{
        /// <summary>
        /// Only the ItemsPT column is probed. If it exists, the whole step is treated as done, so
        /// TaxPTCountryISOCode and LastProductSyncPT are assumed to have been added with it.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='ItemsPT'";
		/// <summary>
		/// Set by Init and read by Execute, so Init must run first. If Init never ran, it stays
		/// false and Execute tries to add the columns.
		/// </summary>
		private Boolean _Exists = false;

		private const string cst_AlterAddItemsPT = "ALTER TABLE SageFRSettings ADD ItemsPT [bit] NULL";
        private const string cst_AlterAddTaxPTCountryISOCode = "ALTER TABLE SageFRSettings ADD TaxPTCountryISOCode [nvarchar](2) NULL";
        private const string cst_AlterAddLastProductSyncPT = "ALTER TABLE SageFRSettings ADD LastProductSyncPT  DateTime NULL";

		/// <summary>
		/// Initialise une instance de la classe <see cref="_8_30_DataSageFRSettingsUpdate" />
		/// </summary>
		public _8_30_DataSageFRSettingsUpdate()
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
			using (ITCSQLCommande l_SQLCommande = new ITCSQLCommande(_8_30_DataSageFRSettingsUpdate.cst_ColumnExists, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
			{
                // A result that is null or not boxed as Int32 gives a null l_K. That counts as
                // "column missing", and the columns are added.
                Int32? l_K = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, l_SQLCommande) as Int32?;

                // A count of exactly 1 means ItemsPT is present. Any other value, including null,
                // leads to the ALTERs.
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
			// Each ALTER runs only if the previous one returned a non-zero count. The first zero
			// stops the chain, and the columns already added stay in place.
			if (_Exists == false)
			{
				using (ITCSQLCommande l_SQLAlterSageFRSettings = new ITCSQLCommande(_8_30_DataSageFRSettingsUpdate.cst_AlterAddItemsPT, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
				{
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLAlterSageFRSettings) != 0)
					{
                        using (ITCSQLCommande l_Sql = new ITCSQLCommande(_8_30_DataSageFRSettingsUpdate.cst_AlterAddTaxPTCountryISOCode, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Sql) != 0)
                            {
                                using (ITCSQLCommande l_SQLCommandeGestPT = new ITCSQLCommande(_8_30_DataSageFRSettingsUpdate.cst_AlterAddLastProductSyncPT, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
                                {
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCommandeGestPT) != 0)
                                    {
                                        return ResultServiceHelper.NewResultOK();
                                    }
                                }
                            }
                        }
					}
				}
				// Reached when any ALTER in the chain returns 0.
				return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
			}
			return ResultServiceHelper.NewResultOK();
		}


	}
}
