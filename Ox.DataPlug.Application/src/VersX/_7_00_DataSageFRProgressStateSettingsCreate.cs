/*
 * Rebuilds the SageFRProgressStateSettings table from scratch each time this upgrade step
 * executes. Init checks information_schema.columns for the table's AccountsID column and sets
 * _Exists when it finds it. Execute then drops the table if the flag is set and creates it again
 * with the full column list, so any rows it held are lost. Init must be called before Execute on
 * the same instance. Without Init the flag stays false, no drop is issued, and the create runs
 * against whatever table may already be there.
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
    /// Addon for Sage for French.
    /// Creates SageFRProgressStateSettings table, dropping it first if it already exists.
    /// </summary>
    internal sealed class _7_00_DataSageFRProgressStateSettingsCreate : AbstractDbVerXCallBack
    {
        #region Membres privés
        /// <summary>
        /// A true value does not skip the step. It makes Execute drop the table before recreating
        /// it.
        /// </summary>
        private bool _Exists;
        #endregion

        #region Constantes
        /// <summary>
        /// The table counts as present when its AccountsID column exists. A count of 0 lets Execute
        /// go straight to the create.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRProgressStateSettings' and Column_Name='AccountsID'";
        #endregion

        #region Constantes
        /// <summary>
        /// Creates SageFRProgressStateSettings with an account and four required integer ids
        /// (document type, status, origin and progress state). It also has optional progress-state
        /// flags, five name and five value nText comment replacement fields, five custom fields,
        /// and the required Created and Modified dates.
        /// </summary>
        private const string cst_Create_SageFRMapCharacteristics = "CREATE TABLE SageFRProgressStateSettings (\r\n\t                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,\r\n\t                                                        [AccountsID] [int] NOT NULL,\r\n                                                            [SageDocumentTypeID] [int] NOT NULL,\r\n                                                            [SageDocumentStatusID] [int] NOT NULL,\r\n                                                            [SageDocumentOriginID] [int] NOT NULL,\r\n                                                            [ValnetiaProgressStateID] [int] NOT NULL,\r\n                                                            [ValnetiaProgressStateCode] [nvarchar](16) NULL,\r\n                                                            [ValnetiaProgressStatePublish] [bit] NULL,\r\n\t                                                        [ValnetiaProgressStateSendEmail] [bit] NULL,\r\n\t                                                        [ValnetiaProgressStateUpdateOrder] [bit] NULL,\r\n                                                            [ValnetiaCommentReplaceFieldName1] [nText] NULL,\r\n                                                            [ValnetiaCommentReplaceFieldName2] [nText] NULL,\r\n                                                            [ValnetiaCommentReplaceFieldName3] [nText] NULL,\r\n\t                                                        [ValnetiaCommentReplaceFieldName4] [nText] NULL,\r\n\t                                                        [ValnetiaCommentReplaceFieldName5] [nText] NULL,\r\n\t                                                        [ValnetiaCommentReplaceFieldValue1] [nText] NULL,\r\n                                                            [ValnetiaCommentReplaceFieldValue2] [nText] NULL,\r\n                                                            [ValnetiaCommentReplaceFieldValue3] [nText] NULL,\r\n                                                            [ValnetiaCommentReplaceFieldValue4] [nText] NULL,\r\n                                                            [ValnetiaCommentReplaceFieldValue5] [nText] NULL,\r\n                                                            [ValnetiaLockOrder] [bit] NULL,\r\n                                                            [SageCustomField1] [nvarchar](35) NULL,\r\n                                                            [SageCustomField2] [nvarchar](35) NULL,\r\n                                                            [SageCustomField3] [nvarchar](35) NULL,\r\n                                                            [SageCustomField4] [nvarchar](35) NULL,\r\n                                                            [SageCustomField5] [nvarchar](35) NULL,\r\n                                                            Created datetime NOT NULL,\r\n\t\t                                                    Modified datetime NOT NULL,\r\n\t\t                                                    SentToValnetia datetime NULL,\r\n                                                            ValnetiaID int NULL)";
        /// <summary>
        /// Runs only when Init found the table, and removes the table together with all its rows.
        /// </summary>
        private const string cst_Drop_OrderProgressStatesHistory = "DROP TABLE SageFRProgressStateSettings";
        #endregion

        #region Constructeurs
        public _7_00_DataSageFRProgressStateSettingsCreate(){}
        #endregion

        #region AbstractDbVerXCallBack Members

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {            
            using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.BatchCommand))
            {
                // Exécution
                int? i_Result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmnd) as int?;
                // A null or non-int scalar, or a count other than 1, leaves the flag false, so no
                // drop is issued.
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
            // Dropping first lets the following CREATE TABLE succeed when the table already
            // exists, because SQL Server rejects creating a table under a name already in use.
            if (_Exists == true)
            {
                using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_Drop_OrderProgressStatesHistory, CommandType.Text, ITCTypeRequete.BatchCommand))
                {   // Exécution
                    // A return of 0 from the drop ends the step with ErrorUpdatingDatabase, and
                    // the create below is not attempted.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd) == 0)
                    {
                        return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }

            // Reached either after a successful drop or when no table was detected.
            using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_Create_SageFRMapCharacteristics, CommandType.Text, ITCTypeRequete.BatchCommand))
            {   // Exécution
                // A nonzero return means success. A return of 0 reports the same error as a failed
                // drop.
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
        #endregion
    }
}
