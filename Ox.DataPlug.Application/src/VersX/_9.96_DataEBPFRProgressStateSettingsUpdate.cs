using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Permet d'avoir un nom de document (statut) non renseigné depuis le logiciel EBP.
    /// </summary>
    internal sealed class _9_96_DataEBPFRProgressStateSettingsUpdate : AbstractDbVerXCallBack
    {
        // Alter colonne EBPDocumentStateName
        private const string cst_AlterEBPDocumentStateName = @"ALTER TABLE EBPFRProgressStateSettings ALTER COLUMN EBPDocumentStateName [nvarchar] (255) NULL";

        /// <summary>
        /// No pre-check is needed, because altering the column to the same definition can be
        /// repeated.
        /// </summary>
        public override Sys.OxServices.Contracts.IResult Init(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override Sys.OxServices.Contracts.IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_AlterEBPDocumentStateName, CommandType.Text, ITCTypeRequete.Text))
            {
                // Only a non-zero result from the driver counts as success; any other outcome
                // falls through to the error below.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
            }

            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
        }
    }
}
