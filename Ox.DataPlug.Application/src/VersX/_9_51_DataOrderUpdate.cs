/*
 * Widens Orders.RemoteIPAddr to a nullable nvarchar(100) as a schema-upgrade step. Init reports
 * success without querying the database. Execute runs the single command from CommandList on every
 * call, through the driver in args, with no existence check.
 */
using System.Collections.Generic;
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
    /// Agrandit la colonne RemoteIPAddr de la table Orders
    /// 
    /// ALTER TABLE Orders ALTER COLUMN RemoteIPAddr nvarchar(100)
    /// 
    /// </summary>

    internal sealed class _9_51_DataOrderUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        private const string cst_AlterRemoteIPAddr = "ALTER TABLE Orders ALTER COLUMN RemoteIPAddr [nvarchar](100) NULL";
        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _9_51_DataOrderUpdate() : base() { }

        #endregion

        #region Variables


        #endregion

        #region Overrides

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override Ox.Sys.OxServices.Contracts.IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {

            // The statement restates the column's type and nullability, so running it again on an
            // already widened column applies the same definition a second time.
            foreach (ITCSQLCommande command in CommandList())
            {
                // Any exception ends the step with the localized error, and its details are
                // discarded. That includes the server refusing the change because stored values
                // are longer than 100 characters.
                try
                {
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
                }
                catch
                {
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }

            // Reached only when every command ran without throwing. The affected-row count is not
            // checked.
            return ResultServiceHelper.NewResultOK();            
        }
        #endregion

        #region Privates

        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>(){
                new ITCSQLCommande(cst_AlterRemoteIPAddr, CommandType.Text, ITCTypeRequete.ExecuteNonQuery)                
                };
        }

        #endregion
    }
}
