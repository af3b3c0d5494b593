/*
 * Replaces the TaxUserGroupID and TaxUserGroupName columns of Users with TaxClassID and
 * TaxClassName when Init finds TaxUserGroupID present. Init sets _Exists from an
 * information_schema count and Execute reads it, so both must be called on the same instance, in
 * that order. Execute runs the statements built by CommandList one by one and stops with an error
 * at the first one that returns zero.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using System.Collections.Generic;
    using System.Data;
    public class _7_54_DataUserUpdate : AbstractDbVerXCallBack
    {
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Users' and Column_Name='TaxUserGroupID'";
        private bool _Exists = false;
        private const string cst_AlterDropTaxUserGroupID = "ALTER TABLE Users DROP COLUMN TaxUserGroupID";
        private const string cst_AlterAddTaxClassID = "ALTER TABLE Users ADD TaxClassID int NULL";
        private const string cst_AlterDropTaxUserGroupName = "ALTER TABLE Users DROP COLUMN TaxUserGroupName";
        private const string cst_AlterAddTaxClassName = "ALTER TABLE Users ADD TaxClassName [nvarchar](50) NULL";
        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande sqlCommande = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // Only a boxed int equal to 1 sets the flag; null, another type or a count above 1
                // all leave the migration skipped.
                int? already_exists = (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommande) as int?);
                if (already_exists != null)
                {
                    if (already_exists == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists)
            {
                // Each pass runs the next statement only after the previous one returned non-zero.
                // With a zero from the add of TaxClassID, for example, the drop of
                // TaxUserGroupName and the add of TaxClassName are never run.
                foreach (ITCSQLCommande command in CommandList())
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        private List<ITCSQLCommande> CommandList()
        {
            // The list order fixes the run order: each drop comes before the add of its
            // replacement column.
            return new List<ITCSQLCommande> { new ITCSQLCommande(cst_AlterDropTaxUserGroupID, CommandType.Text, ITCTypeRequete.tr_Scalar),
                                      new ITCSQLCommande(cst_AlterAddTaxClassID, CommandType.Text, ITCTypeRequete.tr_Scalar),
                                      new ITCSQLCommande(cst_AlterDropTaxUserGroupName, CommandType.Text, ITCTypeRequete.tr_Scalar),
                                      new ITCSQLCommande(cst_AlterAddTaxClassName, CommandType.Text, ITCTypeRequete.tr_Scalar)};
        }
    }
}
