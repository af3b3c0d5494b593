/*
 * Changes Users.ExternalID to a nullable nvarchar(50) as a schema-upgrade step. Init reports
 * success without querying the database. Execute runs the one command built by CommandList on
 * every call, with no check of the column's current definition.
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
    internal sealed class _9_60_DataUsersUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        /// <summary>
        /// If stored values are longer than 50 characters, the server rejects this ALTER.
        /// </summary>
        private const string cst_AlterExternalID = "ALTER TABLE Users ALTER COLUMN ExternalID [nvarchar](50) NULL";
        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _9_60_DataUsersUpdate() : base() { }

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

            foreach (ITCSQLCommande command in CommandList())
            {
                // A zero return from the driver is treated as failure and yields the localized
                // error. An exception is not caught here and goes to the caller.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
            }

            // Reached once every command has returned nonzero.
            return ResultServiceHelper.NewResultOK();            
        }
        #endregion

        #region Privates

        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>(){
                new ITCSQLCommande(cst_AlterExternalID, CommandType.Text, ITCTypeRequete.ExecuteNonQuery)                
                };
        }

        #endregion
    }
}
