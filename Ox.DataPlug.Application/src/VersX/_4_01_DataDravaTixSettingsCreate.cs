/*
 * Creates the DravaTixSettings table during a database version step. The callback's Init builds a
 * text command from the CREATE TABLE statement, runs it as a non-query through the manager driver
 * held in the callback arguments, and turns the returned count into a success or an error result.
 * No Execute override appears here, so the schema change happens entirely in Init.
 */
using System.Data;

using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.Services;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.Data.Query.Collections;

namespace Ox.DataPlug.Application.VersX
{
    ///<summary>
    /// Creation de la nouvelle table DravaTixSettings
    ///</summary>
    sealed internal class _4_01_DataDravaTixSettingsCreate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// One row per account: AccountsId is the only NOT NULL column and is the primary key, so a
        /// second row with the same id is rejected. Every setting column is nullable, so a row can
        /// start with only the key. The three MapPayment columns are smallint, not strings.
        /// </summary>
        private const string cst_Create_DravaTixSettings = "CREATE TABLE DravaTixSettings (" +
                                                        " AccountsId int NOT NULL PRIMARY KEY," +
                                                        " ActiveScheduler [bit] NULL," +
                                                        " RestaurantId [smallint] NULL," +
                                                        " SQLServerName [nvarchar](50) NULL," +
                                                        " SQLAuthType [smallint] NULL," +
                                                        " SQLLogin [nvarchar](50) NULL," +
                                                        " SQLPassword [nvarchar](50) NULL," +
                                                        " SQLDataTable [nvarchar](50) NULL," +
                                                        " DownloadOnlyValidOrders [bit] NULL," +
                                                        " MapPaymentCheck [smallint] NULL," +
                                                        " MapPaymentCC [smallint] NULL," +
                                                        " MapPaymentMisc [smallint] NULL)";

        ///<summary>
        /// Constructeur.
        ///</summary>
        public _4_01_DataDravaTixSettingsCreate()
        {
        }

        /// <summary>
        /// Appelle avant l'execution du CallBack.
        /// Permet d'executer un ordre SQL au niveau du dataplug .
        /// Permet d'appeller une methode hors transaction par exemple la fonction Updates de la classe OxArticleServices
        /// *******************************************************************
        /// </summary>
        /// <returns>if false arreter l'execution du service</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The using block disposes the command once the result is chosen, on both return
            // paths.
            using (ITCSQLCommande oCommand = new ITCSQLCommande(cst_Create_DravaTixSettings, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                int intExec = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, oCommand);

                // Only a count of zero is reported as failure, returning the ErrorUpdatingDatabase
                // resource message. Any other value, negative ones included, counts as success.
                if (intExec != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
                else
                {
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
        }
    }
}
