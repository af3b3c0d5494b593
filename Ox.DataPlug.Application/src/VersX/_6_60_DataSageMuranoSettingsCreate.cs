/*
 * Creates the SageMuranoSettings table in a database upgrade, but only if information_schema shows
 * no table of that name. Init runs the check and stores the result in _Exists. Execute reads it to
 * decide whether to create the table, so Init must precede Execute on the same instance; otherwise
 * the CREATE runs regardless. Each row holds one account's connection and language settings, keyed
 * by AccountsId.
 */
using System.Linq;
using Ox.Sys;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Création de la table SageMuranoSettings
    /// </summary>
    internal sealed class _6_60_DataSageMuranoSettingsCreate : AbstractDbVerXCallBack
    {
        #region Fields
        /// <summary>
        /// Champ privé booléen qui permet de savoir si la table existe
        /// </summary>
        private bool _Exists = false;
        /// <summary>
        /// Requête  SQL qui permet de savoir si la table existe
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'SageMuranoSettings')) then 1 else 0 end";
        /// <summary>
        /// Requête permettant de créer la table SageMuranoSettings
        /// </summary>
        private const string cst_Create_SageMuranoSettings = @"CREATE TABLE SageMuranoSettings (
	                                                        AccountsId int NOT NULL PRIMARY KEY,
                                                            CompanyNo smallint NOT NULL,
                                                            ActiveScheduler [bit] NULL,
	                                                        SQLServerName [nvarchar](50) NULL,
	                                                        SQLAuthType [smallint] NULL,
                                                            SQLDatabase [nvarchar](50) NULL,
	                                                        SQLLogin [nvarchar](50) NULL,
	                                                        SQLPassword [nvarchar](50) NULL,
                                                            ItemsFR [bit] NULL,
                                                            ItemsEN [bit] NULL,
                                                            ItemsES [bit] NULL,
                                                            ItemsIT [bit] NULL,
                                                            ItemsDE [bit] NULL,
                                                            ItemsNL [bit] NULL,
                                                            ItemsCA [bit] NULL,
                                                            TaxITCountryISOCode nvarchar(2) NULL,
                                                            TaxNLCountryISOCode nvarchar(2) NULL,
                                                            TaxDECountryISOCode nvarchar(2) NULL,
                                                            TaxESCountryISOCode nvarchar(2) NULL,
                                                            TaxENCountryISOCode nvarchar(2) NULL,
                                                            TaxFRCountryISOCode nvarchar(2) NULL,
                                                            TaxCACountryISOCode nvarchar(2) NULL
                                                           )";
        #endregion

        #region Methods
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The CASE yields 1 when the table is found in any schema, else 0. Only an int scalar
            // equal to 1 sets _Exists, so a null or non-int result leaves it false, and Execute
            // will attempt the CREATE.
            using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(_6_60_DataSageMuranoSettingsCreate.cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Normal))
            {
                int? aExist = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, aITCSQLCommande) as int?;
                if (aExist != null)
                {
                    if (aExist == 1)
                    {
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
                // AccountsId and CompanyNo are the only NOT NULL columns, so a new row must supply
                // both, and every other column accepts null. The seven Items flags and the seven
                // Tax country code columns cover the same language suffixes, FR, EN, ES, IT, DE,
                // NL and CA. Each Tax code is limited to two characters, the length of a
                // two-letter ISO country code.
                using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(cst_Create_SageMuranoSettings, System.Data.CommandType.Text, ITCTypeRequete.Normal))
                {
                    // A nonzero driver return is treated as success, and zero as failure with the
                    // generic database update error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, aITCSQLCommande) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }
            else
            {
                // Init found the table, so the CREATE is skipped and the step still succeeds.
                return ResultServiceHelper.NewResultOK();
            }

        }
        #endregion

    }
}
