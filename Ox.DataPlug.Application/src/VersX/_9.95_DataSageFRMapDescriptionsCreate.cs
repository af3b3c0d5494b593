using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Data;
using System.Linq;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Creates the SageFRMapDescriptions table when it does not exist yet.
    /// </summary>
    internal sealed class _9_95_DataSageFRMapDescriptionsCreate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Written by Init and read by Execute on the same instance.
        /// </summary>
        bool _Exists = false;

        // Vérifie si la table existe déjŕ
        private const string cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'SageFRMapDescriptions')) then 1 else 0 end";

        // Creation de la table SageFRMapDescriptions
        private const string CST_CREATE_SAGEFRMAPDESCRIPTIONS = @"CREATE TABLE SageFRMapDescriptions(
                                                            ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                            AccountsID int NULL,
                                                            Language nvarchar(2) NOT NULL,
                                                            TabNumber tinyint NULL,
                                                            SageLanguage tinyint NOT NULL,
	                                                        SageGlossaryStartDate DateTime NULL,
	                                                        SageGlossaryEndDate DateTime NULL)";

        public override Sys.OxServices.Contracts.IResult Init(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // Vérifie si la table à déjŕ été créée
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_TableExists, CommandType.Text, ITCTypeRequete.Text))
            {
                var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand);

                // A non-int scalar becomes null and the table is treated as missing.
                int? nResult = result as int?;

                if (nResult != null && nResult == 1)
                {
                    _Exists = true;
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override Sys.OxServices.Contracts.IResult Execute(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // When the table already exists nothing runs and the step reports success, so it can
            // be run again safely.
            if (_Exists == false)
            {
                // Création de la table
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(CST_CREATE_SAGEFRMAPDESCRIPTIONS, CommandType.Text, ITCTypeRequete.Text))
                {
                    // A zero result from the driver is treated as a failed creation.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
} 
