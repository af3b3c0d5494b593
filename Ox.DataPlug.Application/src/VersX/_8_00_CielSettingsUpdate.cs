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
        /// One flag for each check below, so that an existing column stops only its own ADD
        /// command.
        /// </summary>
        private bool _RepresentativeExists;
        private bool _PhoneExists;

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
                    _RepresentativeExists = true;
            }
            // Runs whatever the first check found, and sets its own flag.
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnPhoneExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
                if (result != null && result == 1)
                    _PhoneExists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Each column is added only when it was not found; if exactly one exists, only the
            // other is added.
            if (!_RepresentativeExists || !_PhoneExists)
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
        /// The ALTERs of the columns that Init did not find; the order here sets their order in
        /// Execute, and a new list is built on every call.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            List<ITCSQLCommande> commands = new List<ITCSQLCommande>();
            if (!_RepresentativeExists)
                commands.Add(new ITCSQLCommande(cst_AlterAddImportSalesRepresentative, System.Data.CommandType.Text, ITCTypeRequete.Query));
            if (!_PhoneExists)
                commands.Add(new ITCSQLCommande(cst_AlterAddCheckPhone, System.Data.CommandType.Text, ITCTypeRequete.Query));
            return commands;
        }

    }
}
