/*
 * Creates the SageBESettings table during a database upgrade unless a table of that name already
 * exists. Init queries the schema and stores the answer in _Exists, and Execute reads that flag.
 * Init must therefore run first on the same instance; otherwise the flag stays false and the
 * CREATE is always attempted. The table holds one row per account, keyed by AccountsId.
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
    /// Création de la table SageBESettings
    /// </summary>
    internal sealed class _4_86_DataSageBESettingsCreate : AbstractDbVerXCallBack
    {
        #region Fields
        /// <summary>
        /// Champ privé booléen qui permet de savoir si la table existe
        /// </summary>
        private bool _Exists = false;
        /// <summary>
        /// Requête  SQL qui permet de savoir si la table existe
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'SageBESettings')) then 1 else 0 end";
        /// <summary>
        /// Requête permettant de créer la table SageBESettings
        /// </summary>
        private const string cst_Create_SageBESettings = @"CREATE TABLE SageBESettings (
	                                                        AccountsId int NOT NULL PRIMARY KEY,                                                            
                                                            ActiveScheduler [bit] NULL,	                                                        	                                                        
                                                            Datasource [nvarchar](250) NULL,
	                                                        Login [nvarchar](50) NULL,
	                                                        Password [nvarchar](50) NULL,
                                                            Languages [nvarchar](50) NULL,
                                                            BobLinkFolder [nvarchar](250) NULL,    
                                                            ProductUpdateDate [nvarchar] (500),
                                                            UserUpdateDate [datetime] NOT NULL DEFAULT '1901-01-01'
                                                           )";
        #endregion

        #region Methods
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The query returns 1 when information_schema lists a table named SageBESettings in
            // any schema, and 0 otherwise. Only a scalar that is an int equal to 1 sets _Exists,
            // so a null or non-int result leaves the flag false.
            using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(_4_86_DataSageBESettingsCreate.cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Normal))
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
                // AccountsId and UserUpdateDate are declared NOT NULL, and UserUpdateDate has a
                // fixed default, so a new row needs only the account key. ProductUpdateDate is
                // text of up to 500 characters with no nullability clause, so whether it accepts
                // null follows the session's default setting.
                using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(cst_Create_SageBESettings, System.Data.CommandType.Text, ITCTypeRequete.Normal))
                {
                    // Success hinges on a nonzero driver return, and zero gives the generic update
                    // error. When _Exists is true, this block is skipped entirely and the step
                    // reports success.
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
                return ResultServiceHelper.NewResultOK();
            }

        }
        #endregion

    }
}
