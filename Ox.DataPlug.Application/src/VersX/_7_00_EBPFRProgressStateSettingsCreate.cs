/*
 * Creates a table of per-account rules that map a document type and state, with optional
 * validation and delivery states, to a progress state ID and its flags. Init detects the table
 * through its AccountsID column and stores the answer in _Exists. Execute creates the table only
 * while that flag is false, so Init has to be called first on the same instance. Each row also
 * carries five name/value text pairs, five short custom fields, and timestamps for creation,
 * modification and sending.
 */
using System.Data;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Création de la table EBPFRProgressStateSettings pour le changement de statut de commande EBP FR
    /// </summary>
    public class _7_00_EBPFRProgressStateSettingsCreate : AbstractDbVerXCallBack
    {
        // COLUMN
        const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'EBPFRProgressStateSettings' and Column_Name='AccountsID'";

        /// <summary>
        /// Starts false, so an instance whose Init never ran treats the table as missing.
        /// </summary>
        private bool _Exists;

        // COMMAND TEXT
        const string cst_EBPFRProgressStateSettingss = "CREATE TABLE [EBPFRProgressStateSettings](\r\n" +
                                        "\t[ID] int IDENTITY(1,1) NOT NULL,\r\n" +
                                        "\t[AccountsID] int NOT NULL,\r\n" +
                                        "\t[EBPDocumentTypeID] int NOT NULL,\r\n" +
                                        "\t[EBPDocumentTypeName] nvarchar(30) NULL,\r\n" +
                                        "\t[EBPDocumentStateID] int NOT NULL,\r\n" +
                                        "\t[EBPDocumentStateName] nvarchar(30) NOT NULL,\r\n" +
                                        "\t[EBPValidationStateID] int NULL,\r\n" +
                                        "\t[EBPValidationSateName] nvarchar(30) NULL,\r\n" +
                                        "\t[EBPDeliveryStateID] int NULL,\r\n" +
                                        "\t[EBPDeliveryStateName] nvarchar(30) NULL,\r\n" +
                                        "\t[ValnetiaProgressStateID] int NOT NULL,\r\n" +
                                        "\t[ValnetiaProgressStateCode] nvarchar(16) NULL,\r\n" +
                                        "\t[ValnetiaProgressStatePublish] bit NULL,\r\n" +
                                        "\t[ValnetiaProgressStateSendEmail] bit NULL,\r\n" +
                                        "\t[ValnetiaProgressStateUpdateOrder] bit NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldName1] ntext NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldName2] ntext NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldName3] ntext NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldName4] ntext NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldName5] ntext NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldValue1] ntext NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldValue2] ntext NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldValue3] ntext NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldValue4] ntext NULL,\r\n" +
                                        "\t[ValnetiaCommentReplaceFieldValue5] ntext NULL,\r\n" +
                                        "\t[EBPCustomField1] nvarchar(35) NULL,\r\n" +
                                        "\t[EBPCustomField2] nvarchar(35) NULL,\r\n" +
                                        "\t[EBPCustomField3] nvarchar(35) NULL,\r\n" +
                                        "\t[EBPCustomField4] nvarchar(35) NULL,\r\n" +
                                        "\t[EBPCustomField5] nvarchar(35) NULL,\r\n" +
                                        "\t[Created] datetime NOT NULL,\r\n" +
                                        "\t[Modified] datetime NOT NULL,\r\n" +
                                        "\t[SentToValnetia] datetime NULL,\r\n" +
                                        "\t[ValnetiaID] int NULL,\r\n" +
                                        "\t[EBPPrintedSate] int NULL,\r\n" +
                                        "\t[RulesOrder] int NULL,\r\n" +
                                        "    PRIMARY KEY (ID))";


        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ReaderText))
            {
                // The pattern match ignores null or non-int scalars, which keeps _Exists false.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is int nb)
                {
                    if (nb == 1)
                    {
                        _Exists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Exécute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // When the table exists, no statement is sent and the method returns success at once.
            if (_Exists == false)
            {
                // The only key is the IDENTITY(1,1) ID column, so the first row gets ID 1 and each
                // later insert gets the next value. Uniqueness is not enforced on AccountsID or on
                // any document type/state combination. Created and Modified are NOT NULL and have
                // no default in this definition, so every insert must supply both. The five
                // name/value columns are ntext, the five custom fields are limited to 35
                // characters, and the three progress-state bit flags accept NULL.
                using (var cmd = new ITCSQLCommande(cst_EBPFRProgressStateSettingss, CommandType.Text, ITCTypeRequete.ReaderText))
                {
                    // Only a zero return counts as failure and maps to the localized database
                    // update error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }

            return ResultServiceHelper.NewResultOK();
        }
    }
}
