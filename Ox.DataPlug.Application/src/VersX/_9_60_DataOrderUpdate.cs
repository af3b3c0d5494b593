/*
 * Adds a nullable nvarchar(50) CustomerCode column to Orders once, as a schema-upgrade step. Init
 * asks information_schema.columns how many CustomerCode columns Orders has and sets _Exists when
 * the count is exactly 1. Execute skips the work when _Exists is true and otherwise runs the
 * command list, so Init must be called before Execute.
 */
using System.Collections.Generic;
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
    /// Modification de la table Orders
    /// </summary>
    internal sealed class _9_60_DataOrderUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        /// <summary>
        /// Returns a count rather than a flag, and Init compares it with 1.
        /// </summary>
        private const string cst_ColumnsExists      = "select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='CustomerCode'";
        private const string cst_AlterAddCustomerCode = "ALTER TABLE Orders ADD CustomerCode [nvarchar](50) NULL";
        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _9_60_DataOrderUpdate() : base() { }

        #endregion

        #region Variables

        /// <summary>
        /// Init writes this and Execute reads it. It defaults to false, so Execute adds the column
        /// if Init was never called or its query returned no int.
        /// </summary>
        private bool _Exists = false;

        #endregion

        #region Overrides

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande com = new ITCSQLCommande(_9_60_DataOrderUpdate.cst_ColumnsExists, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // A result that isn't a boxed int becomes null through as int?, which leaves
                // _Exists false.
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
                foreach (ITCSQLCommande command in CommandList())
                {
                    // The affected-row count is ignored. Only an exception marks failure, and it
                    // is turned into the localized error without its details.
                    try
                    {
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
                    }
                    catch
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        #endregion

        #region Privates

        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>(){
                new ITCSQLCommande(cst_AlterAddCustomerCode, CommandType.Text, ITCTypeRequete.ExecuteNonQuery)                
                };
        }

        #endregion
    }
}
