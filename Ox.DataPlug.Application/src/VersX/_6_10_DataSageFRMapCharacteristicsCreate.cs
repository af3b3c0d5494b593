/*
 * Creates the SageFRMapCharacteristics table as one upgrade step, unless it is already there. Init
 * runs a count query against information_schema.columns for the table's AccountsID column and
 * records the outcome in _Exists. Execute reads only that flag and runs the CREATE TABLE when it
 * is false. Init must therefore run before Execute on the same instance, because nothing else sets
 * the flag.
 */
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Addon for using Sage for French network version X.
    /// Creates SageFRMapCharacteristicsTable.
    /// </summary>
    internal sealed class _6_10_DataSageFRMapCharacteristicsCreate : AbstractDbVerXCallBack
    {
        #region Membres privés
        /// <summary>
        /// Starts false and only Init sets it, to true, when the count is exactly 1. Execute reads
        /// it and never changes it.
        /// </summary>
        private bool _Exists;
        #endregion

        #region Constantes
        /// <summary>
        /// The table counts as present when its AccountsID column exists. A count of 0 means the
        /// table, or at least that column, is absent.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRMapCharacteristics' and Column_Name='AccountsID'";
        /// <summary>
        /// An identity primary key plus account, language and mapping columns. Created and Modified
        /// are NOT NULL, so every insert must supply both.
        /// </summary>
        private const string cst_Create_SageFRMapCharacteristics = "CREATE TABLE SageFRMapCharacteristics (\r\n\t                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,\r\n\t                                                        [AccountsID] [int] NOT NULL,\r\n                                                            [Language] [nvarchar](2) NULL,\r\n\t                                                        [CustomizedField] [nvarchar](35) NULL,\r\n\t                                                        [IsMapped] [bit] NULL,\r\n\t                                                        [SupportAllLanguages] [bit] NULL,\r\n\t                                                        [ToDelete] [bit] NULL,\r\n                                                            [ToTranslate] [bit] NULL,\r\n\t                                                        Created datetime NOT NULL,\r\n\t\t                                                    Modified datetime NOT NULL,\r\n\t\t                                                    SentToValnetia datetime NULL,\r\n                                                            ValnetiaID int NULL)";
        #endregion

        #region Constructeurs
        public _6_10_DataSageFRMapCharacteristicsCreate(){}
        #endregion

        #region AbstractDbVerXCallBack Members

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.BatchCommand))
            {
                // Exécution
                int? i_Result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmnd) as int?;
                // The scalar is cast with as int?, so a null result or a value of another type
                // gives no value. The flag then stays false and Execute attempts the create.
                if (i_Result.HasValue == true)
                {
                    if (i_Result == 1)
                        _Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_Create_SageFRMapCharacteristics, CommandType.Text, ITCTypeRequete.BatchCommand))
                {   // Exécution
                    // Any nonzero return from the driver counts as success. Only a return of 0 is
                    // reported as a database update error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            else
            {
                // Init found the AccountsID column, so the create is skipped and the step reports
                // success.
                return ResultServiceHelper.NewResultOK();
            }
        }
        #endregion
    }
}
