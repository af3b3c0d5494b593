/*
 * Adds the bit column EnableDynamicImages to Accounts once, as a schema-upgrade step. Init counts
 * matching rows in information_schema.columns and stores in _Exists whether the column is there.
 * Execute reads that flag and issues the ALTER only when the column is missing, so Init must run
 * before Execute for the check to apply.
 */
using System.Linq;
using System.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Data;


namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Add on Accounts the following fields
    /// 
    /// EnableDynamicImages     =>bit
    /// 
    /// </summary>   
    internal sealed class _9_51_DataAccountsUpdate : AbstractDbVerXCallBack
    {
        #region Constants

        /// <summary>
        /// Gives 0 when the column is absent. Init treats only a count of exactly 1 as present.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='EnableDynamicImages'";
        private const string cst_AlterAddEnableDynamicImages = "ALTER TABLE Accounts ADD EnableDynamicImages bit";

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _9_51_DataAccountsUpdate() : base() { }

        #endregion


        #region Variables

        private bool _Exists = false;

        #endregion

        #region Overrides

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande com = new ITCSQLCommande(_9_51_DataAccountsUpdate.cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // as int? gives null for any result that isn't a boxed int, which leaves _Exists
                // false.
                int? i = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, com) as int?;
                if (i != null)
                {
                    if (i.Value == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override Ox.Sys.OxServices.Contracts.IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (ITCSQLCommande command = new ITCSQLCommande(cst_AlterAddEnableDynamicImages, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    // Success needs a nonzero count from the driver. A zero falls through to the
                    // localized error below. A driver exception is not caught here and goes to the
                    // caller.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                }

                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }

            // The column is already present, so there is nothing to do.
            return ResultServiceHelper.NewResultOK();
            
        }
        #endregion

        #region Privates

        

        #endregion
    }
}
