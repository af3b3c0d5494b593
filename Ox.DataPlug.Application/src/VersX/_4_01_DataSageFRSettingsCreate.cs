/*
 * Creates the SageFRSettings table as part of a database version step. Init wraps the CREATE TABLE
 * statement in a text command, runs it as a non-query through the manager driver carried by the
 * callback arguments, and maps the returned count to an OK or error result. Execute is overridden
 * to do nothing and report success, so the whole change lives in Init, which the callback contract
 * runs before Execute.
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
    /// Creation de la nouvelle table SageFRSettings
    ///</summary>
    sealed internal class _4_01_DataSageFRSettingsCreate : AbstractDbVerXCallBack
    {

        /// <summary>
        /// Keyed on AccountId, so each account has at most one settings row and a duplicate id
        /// fails the insert. Every other column allows NULL, so a row can be created with the key
        /// alone and filled in later. Widths vary per mapping column: 17 characters for
        /// MapCustomerAccount and MapPayingCustomerAccount, 13 for MapGeneralAccount, 6 for
        /// MapItemCategoryPrefix, and 35 for most shipping-address fields. ConnectionString is the
        /// widest column at 512.
        /// </summary>
        private const string cst_Create_SageFRSettings = "CREATE TABLE SageFRSettings (" +
                                                        " AccountId int NOT NULL PRIMARY KEY," +
                                                        " ActiveScheduler [bit] NULL," +
                                                        " ConnectionString [NVARCHAR](512) NULL," +
                                                        " MapAssignAccount [bit] NULL," +
                                                        " MapAssignPayingCustomerAccount [bit] NULL," +
                                                        " MapCategoryDocNumber  [nvarchar](35) NULL," +
                                                        " MapCustomerAccount [nvarchar](17) NULL," +
                                                        " MapCustomerAccountPrefix [nvarchar](10) NULL," +
                                                        " MapGeneralAccount [nvarchar](13) NULL," +
                                                        " MapGlobalDiscountRate [nvarchar](18) NULL," +
                                                        " MapItemCategoryPrefix [nvarchar](6) NULL," +
                                                        " MapItemPrefix [nvarchar](10) NULL," +
                                                        " MapPayingCustomerAccount [nvarchar](17) NULL," +
                                                        " MapPaymentCC [nvarchar](35) NULL," +
                                                        " MapPaymentCheck [nvarchar](35) NULL," +
                                                        " MapPaymentMisc [nvarchar](35) NULL," +
                                                        " MapShippingAddressBuilding [nvarchar](35) NULL," +
                                                        " MapShippingAddressCellPhone [nvarchar](35) NULL," +
                                                        " MapShippingAddressCity [nvarchar](35) NULL," +
                                                        " MapShippingAddressCompany [nvarchar](35) NULL," +
                                                        " MapShippingAddressCountry [nvarchar](35) NULL," +
                                                        " MapShippingAddressCountryISOCode [nvarchar](35) NULL," +
                                                        " MapShippingAddressEmail [nvarchar](35) NULL," +
                                                        " MapShippingAddressFirstName [nvarchar](35) NULL," +
                                                        " MapShippingAddressFloor [nvarchar](35) NULL," +
                                                        " MapShippingAddressLastName [nvarchar](35) NULL," +
                                                        " MapShippingAddressOtherInfo [nvarchar](35) NULL," +
                                                        " MapShippingAddressPhone [nvarchar](35) NULL," +
                                                        " MapShippingAddressStreet [nvarchar](35) NULL," +
                                                        " MapShippingAddressTitle [nvarchar](35) NULL," +
                                                        " MapShippingInformation [nvarchar](35) NULL," +
                                                        " MapSpecialInstructions [nvarchar](35) NULL," +
                                                        " MapShippingAddressZipCode [nvarchar](35) NULL," +
                                                        " MapWarehouse [nvarchar](35) NULL," +
                                                        " UpperCaseCustomerData [bit] NULL)";

        ///<summary>
        /// Constructeur.
        ///</summary>
        public _4_01_DataSageFRSettingsCreate()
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
            // The command is created for one statement with CommandType.Text and is disposed by
            // the using block whichever result is returned.
            using (ITCSQLCommande oCommand = new ITCSQLCommande(cst_Create_SageFRSettings, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // The driver comes from the callback arguments, so the table is created over
                // whatever connection the version step was given.
                int intExec = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, oCommand);

                // Success is decided by the returned count alone. Zero yields an error built from
                // the ErrorUpdatingDatabase resource string, and any other value, negative ones
                // included, yields OK.
                if (intExec != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
                else
                {
                    // The error result carries only the resource text; the count itself is not
                    // passed on.
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
        }

        /// <summary>
        /// Aucun traitement supplémentaire.
        /// *******************************************************************
        /// </summary>
        /// <param name="args">Paramètre avec qui le context d'execution du service (agent,identifiant caisse,...)</param>
        /// <returns>IResult avec le statut de l'operation</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // There is nothing to fill in after creation because the new table starts empty, so
            // this step returns OK unconditionally without touching the driver.
            return ResultServiceHelper.NewResultOK();
        }

    }
}
