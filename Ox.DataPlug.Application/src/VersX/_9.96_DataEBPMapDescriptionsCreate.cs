using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;
using System.Linq;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Creates the EBPMapDescriptions table when it does not exist yet.
    /// </summary>
    internal sealed class _9_96_DataEBPMapDescriptionsCreate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Written by Init, read by Execute; it stays false unless the existence check returns
        /// exactly 1.
        /// </summary>
        bool _Exists = false;

        // Vérifie si la table existe déjŕ
        private const string cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'EBPMapDescriptions')) then 1 else 0 end";

        // Creation de la table EBPMapDescription
        private const string CST_CREATE_EBPMAPDESCRIPTIONS = @"CREATE TABLE EBPMapDescriptions(
                                                            ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                            AccountsID int NULL,
                                                            Language nvarchar(2) NOT NULL,
                                                            TabNumber tinyint NULL,
                                                            EBPField nvarchar(60) NOT NULL)";

        public override Sys.OxServices.Contracts.IResult Init(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // Vérifie si la table à déjŕ été créée
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_TableExists, CommandType.Text, ITCTypeRequete.Text))
            {
                var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand);

                // A non-int scalar turns into null and is treated as "table missing".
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
            // Skipping creation when the table exists keeps the step repeatable; a second CREATE
            // TABLE on an existing name would be rejected by the server.
            if (_Exists == false)
            {
                // Création de la table
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(CST_CREATE_EBPMAPDESCRIPTIONS, CommandType.Text, ITCTypeRequete.Text))
                {
                    // Success is decided by a non-zero result from the driver; zero is reported as
                    // a database update error.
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
