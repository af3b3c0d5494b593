/*
 * Adds a nullable nvarchar(50) Comment column to Products once, as a schema-upgrade step. Init
 * counts the Products columns named Comment and stores in _Exists whether the count equals 1.
 * Execute reads the flag and, when the column is missing, runs the command list from CommandList
 * through the driver in args.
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
    /// 
    /// Ajoute la colonne Comment sur la table Products
    /// 
    /// ALTER TABLE Products ADD Comment nvarchar(50) NULL
    /// 
    /// </summary>
    internal sealed class _9_60_DataProductsUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        /// <summary>
        /// A count of 0 leaves _Exists false, and Execute then adds the column.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Products' and Column_Name='Comment'";
        private const string cst_AlterAddComments   = "ALTER TABLE Products ADD Comment [nvarchar](50)  NULL";

        
        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _9_60_DataProductsUpdate() : base() { }

        #endregion

        #region Variables

        private bool _Exists = false;

        #endregion

        #region Overrides

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande com = new ITCSQLCommande(_9_60_DataProductsUpdate.cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // as int? yields null for anything but a boxed int, so a scalar of another type
                // keeps _Exists false.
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
                    // Failure is judged by the return value: a zero from the driver stops the loop
                    // with the localized error. An exception from the driver is not caught here
                    // and reaches the caller instead.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }
            // Reached when the column was already present or when every command returned nonzero.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region Privates

        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>(){
                new ITCSQLCommande(cst_AlterAddComments, CommandType.Text, ITCTypeRequete.ExecuteNonQuery)
                };
        }

        #endregion
    }
}
