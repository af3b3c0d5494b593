using System;
using System.Data;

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
	/// Classe permettant l'ajout du numéro de document et de l'ordre des règles à l'historique des états de commande
	/// </summary>
	internal sealed class _8_69_ProgressStateHistoryUpdate : AbstractDbVerXCallBack
	{
        /// <summary>
        /// Counts the matching rows for DocumentNumber and RulesOrder. Count(2) counts rows the
        /// same way Count(1) does, so the result runs from 0 to 2.
        /// </summary>
        private const string cst_ColumnExists = "select Count(2) from information_schema.columns where table_name = 'OrderProgressStatesHistory' and (Column_Name='DocumentNumber' or Column_Name='RulesOrder')";
        /// <summary>
        /// Becomes true only when both columns are found. With one column present, Execute still
        /// runs both ALTERs.
        /// </summary>
        private Boolean _Exists = false;

        private const string cst_AlterAddDocumentNumber = "ALTER TABLE OrderProgressStatesHistory ADD DocumentNumber nvarchar(50) NULL";
        private const string cst_AlterAddRulesOrder = "ALTER TABLE OrderProgressStatesHistory ADD RulesOrder [smallint] NULL";
        private const string cst_CreateIndex = "CREATE INDEX IDX_ORDERPROGRESSSTATESHISTORY_DOCUMENTNUMBER ON ORDERPROGRESSSTATESHISTORY(ACCOUNTSID,DOCUMENTNUMBER)";

		/// <summary>
		///  Initialise une instance de la classe <see cref="_8_69_ProgressStateHistoryUpdate" />
		/// </summary>
		public _8_69_ProgressStateHistoryUpdate()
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
		    using(ITCSQLCommande l_SQLCommande = new ITCSQLCommande(_8_69_ProgressStateHistoryUpdate.cst_ColumnExists, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
		    {
                // A result that is null or not an Int32 leaves _Exists false.
                Int32? l_Result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, l_SQLCommande) as Int32?;

		        // Only a count of 2 means both columns exist. A count of 0 or 1 triggers the
		        // update.
		        if (l_Result == 2)
		        {
		            _Exists = true;
		        }
		    }

		    return ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// Met à jour la base de données qui ne sont pas à jour
		/// </summary>
		/// <param name="sender">Object à l'origine de l'appel</param>
		/// <param name="args">Arguments pour la mise à jour</param>
		/// <returns>Une liste d'erreurs</returns>
		public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
		{
            // DocumentNumber must exist before the index on (ACCOUNTSID, DOCUMENTNUMBER) is built,
            // so the index comes last.
            if(_Exists == false)
            {
                using (ITCSQLCommande l_SQLCommande = new ITCSQLCommande(_8_69_ProgressStateHistoryUpdate.cst_AlterAddDocumentNumber, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
                {
                    // A zero return from either ALTER stops the chain and returns the error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCommande) != 0)
                    {
                        using (ITCSQLCommande l_SQLCommande2 = new ITCSQLCommande(_8_69_ProgressStateHistoryUpdate.cst_AlterAddRulesOrder, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
                        {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCommande2) != 0)
                            {
                                using (ITCSQLCommande l_SQLCommande3 = new ITCSQLCommande(_8_69_ProgressStateHistoryUpdate.cst_CreateIndex, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
                                {
                                    try
                                    {
                                        // The return value and any exception from the index
                                        // creation are ignored, so a failed index still yields
                                        // success.
                                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCommande3);
                                    }
                                    catch
                                    {
                                    }

                                    // Success depends only on the two columns being added.
                                    return ResultServiceHelper.NewResultOK();
                                }
                            }
                        }
                    }
                }

			    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }

		    return ResultServiceHelper.NewResultOK();
		}
	}
}
