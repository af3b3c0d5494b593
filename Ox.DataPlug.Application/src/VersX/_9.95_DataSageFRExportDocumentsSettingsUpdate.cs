using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Adds six mapping columns to SageFRExportDocumentsSettings: the text attribute value and
    /// name, the weight, and three dimensions.
    /// </summary>
    internal sealed class _9_95_DataSageFRExportDocumentsSettingsUpdate : AbstractDbVerXCallBack
    {
        // Vérifie si la colonne existe deja
        private const string cst_ColumnExists = @"select Count(6) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and 
                                                 (Column_Name='MapWeight' or
                                                  Column_Name='MapTextAttributeValue' or
                                                  Column_Name='MapTextAttributeName' or
                                                  Column_Name='MapDimensionHeight' or
                                                  Column_Name='MapDimensionWidth' or
                                                  Column_Name='MapDimensionLength')";

        // Vérifie si une colonne existe deja

        // Ajout de la colonne MapTextAttributeValue
        private const string cst_AlterAddMapTextAttributeValue = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapTextAttributeValue nvarchar(35) NULL";

        // Ajout de la colonne MapTextAttributeName
        private const string cst_AlterAddMapTextAttributeName = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapTextAttributeName  nvarchar(35) NULL";

        // Ajout de la colonne MapWeight
        private const string cst_AlterAddMapWeight = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapWeight tinyint NULL";

        // Ajout des dimensions
        private const string cst_AlterAddMapDimensionHeight = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapDimensionHeight nvarchar(35) NULL";
        private const string cst_AlterAddMapDimensionWidth = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapDimensionWidth  nvarchar(35) NULL";
        private const string cst_AlterAddMapDimensionLength = @"ALTER TABLE [SageFRExportDocumentsSettings] ADD MapDimensionLength nvarchar(35) NULL";

        /// <summary>
        /// True only when all six columns are present.
        /// </summary>
        bool _Exists = false;

        #region IDbCallBack Members

        public override Sys.OxServices.Contracts.IResult Init(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // Vérifie si la colonne a déjà été créée
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
            {
                int? nResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;

                // The step is skipped only when all six columns exist. With a partial set, for
                // example 4 of 6, Execute adds the columns still missing.
                if (nResult != null && nResult == 6)
                {
                    _Exists = true;
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override Sys.OxServices.Contracts.IResult Execute(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                // The commands run in list order, and the first one that throws stops the step;
                // columns added before it stay in place.
                foreach (var item in CommandList(args))
                {
                    try
                    {
                        // The driver's return value is ignored here; only an exception counts as
                        // failure.
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, item);
                    }
                    catch
                    {
                        return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// The list order decides the order in which the columns are added; a column already there
        /// is left out. All six target the same table as the count query above.
        /// </summary>
        private List<ITCSQLCommande> CommandList(Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            var list = new List<ITCSQLCommande>();
            if (!ColumnExists(args, "SageFRExportDocumentsSettings", "MapTextAttributeValue")) list.Add(new ITCSQLCommande(cst_AlterAddMapTextAttributeValue, CommandType.Text, ITCTypeRequete.Text));
            if (!ColumnExists(args, "SageFRExportDocumentsSettings", "MapTextAttributeName")) list.Add(new ITCSQLCommande(cst_AlterAddMapTextAttributeName, CommandType.Text, ITCTypeRequete.Text));
            if (!ColumnExists(args, "SageFRExportDocumentsSettings", "MapWeight")) list.Add(new ITCSQLCommande(cst_AlterAddMapWeight, CommandType.Text, ITCTypeRequete.Text));
            if (!ColumnExists(args, "SageFRExportDocumentsSettings", "MapDimensionHeight")) list.Add(new ITCSQLCommande(cst_AlterAddMapDimensionHeight, CommandType.Text, ITCTypeRequete.Text));
            if (!ColumnExists(args, "SageFRExportDocumentsSettings", "MapDimensionWidth")) list.Add(new ITCSQLCommande(cst_AlterAddMapDimensionWidth, CommandType.Text, ITCTypeRequete.Text));
            if (!ColumnExists(args, "SageFRExportDocumentsSettings", "MapDimensionLength")) list.Add(new ITCSQLCommande(cst_AlterAddMapDimensionLength, CommandType.Text, ITCTypeRequete.Text));

            return list;
        }

        #endregion

    }
} 
