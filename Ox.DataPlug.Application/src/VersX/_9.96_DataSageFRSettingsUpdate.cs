using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;
using System.Linq;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Adds the DiagnosticFile column, up to 255 characters and nullable, to SageFRSettings when it
    /// is missing.
    /// </summary>
    internal sealed class _9_96_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
    {
        // Vérifie si la colonne existe deja
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='DiagnosticFile'";

        /// <summary>
        /// Set by Init when the column count is exactly 1; Execute relies on Init having run first.
        /// </summary>
        bool _Exists = false;

        // Ajout de la colonne DiagnosticFile
        private const string cst_AlterAddDiagnosticFile = @"ALTER TABLE SageFRSettings ADD DiagnosticFile [nvarchar] (255) NULL";

        #region IDbCallBack Members

        public override Sys.OxServices.Contracts.IResult Init(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // Vérifie si la colonne a déjà été créée
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
            {
                // A null or non-int scalar leaves the flag false, so Execute will try to add the
                // column.
                int? nResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;

                if (nResult != null && nResult == 1)
                {
                    _Exists = true;
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override Sys.OxServices.Contracts.IResult Execute(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // An existing column makes the step a no-op that still succeeds.
            if (_Exists == false)
            {
                // Ajout de la colonne DiagnosticFile
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_AlterAddDiagnosticFile, CommandType.Text, ITCTypeRequete.Text))
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                }

                // Reached when the driver returns zero for the ALTER.
                return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }

        #endregion

    }
} 
