using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Data.VerX;
using System.Collections.Generic;

namespace Ox.DataPlug.Application.VersX
{
    public class _8_00_CielSettingsUpdate : AbstractDbVerXCallBack
    {

        #region CST REQUESTERS
        private const string cst_ColumnRepresentativeExists = @"select Count(1) from information_schema.columns where table_name = 'CielSettings' and Column_Name='ImportSalesRepresentative'";
        private const string cst_ColumnPhoneExists = @"select Count(1) from information_schema.columns where table_name = 'CielSettings' and Column_Name='CheckPhone'";
        /// <summary>
        /// Shared by both checks below: set to true if either column is found, so one existing
        /// column stops both ADD commands.
        /// </summary>
        private bool _Exists;

        #endregion
        #region CST COMMANDS
        private const string cst_AlterAddImportSalesRepresentative = @"ALTER TABLE CielSettings ADD ImportSalesRepresentative bit NULL";
        private const string cst_AlterAddCheckPhone = @"ALTER TABLE CielSettings ADD CheckPhone bit NULL";

        #endregion
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnRepresentativeExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
                if (result != null && result == 1)
                    _Exists = true;
            }
            // Runs even when the first check already set _Exists; it can only set the flag to
            // true, never clear it.
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnPhoneExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
                if (result != null && result == 1)
                    _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Both columns are added only when neither was found; if exactly one exists, the other
            // is never added by this step.
            if (!_Exists)
            {
                foreach (ITCSQLCommande command in CommandList())
                {
                    // The ImportSalesRepresentative ADD runs first; if it reports zero the
                    // CheckPhone ADD is skipped and an error is returned.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// The order here sets the order of the ALTERs in Execute, and a new list is built on every
        /// call.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterAddImportSalesRepresentative, System.Data.CommandType.Text, ITCTypeRequete.Query),
                new ITCSQLCommande(cst_AlterAddCheckPhone, System.Data.CommandType.Text, ITCTypeRequete.Query)
            };
        }

    }
}
