/*
 * Widens SalesRep.Email to a nullable nvarchar(255) as one step of a versioned schema upgrade,
 * driven through the Init and Execute overrides of AbstractDbVerXCallBack. Init makes no check and
 * reports success. Execute builds the one-command list from CommandList and sends each command to
 * the database through the manager driver carried by args.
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
    /// Agrandit la colonne Email de la table SalesRep
    /// 
    /// - Email nvarchar(255)
    /// 
    /// </summary>   
    internal sealed class _9_50_DataSalesRepUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        /// <summary>
        /// NULL is part of the ALTER COLUMN definition, so rows with no email stay valid after the
        /// change.
        /// </summary>
        private const string cst_AlterEmail = "ALTER TABLE SalesRep ALTER COLUMN Email [nvarchar](255) NULL";
        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public _9_50_DataSalesRepUpdate() : base() { }

        #endregion


        #region Variables

        /// <summary>
        /// Execute runs the command list only while this is false.
        /// </summary>
        private bool _Exists = false;

        #endregion

        #region Overrides

        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override Ox.Sys.OxServices.Contracts.IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (ITCSQLCommande command in CommandList())
                {
                    // A zero return from the driver counts as failure and ends the loop with the
                    // localized update error, so no later command in the list would run.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }

                return ResultServiceHelper.NewResultOK();
            }
            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region Privates

        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>(){
                new ITCSQLCommande(cst_AlterEmail, CommandType.Text, ITCTypeRequete.ExecuteNonQuery)                                
                };
        }

        #endregion
    }
}
