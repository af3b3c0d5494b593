/*
 * Adds a nullable bit column named Visible to the Products table as a database version step. Init
 * runs the single ALTER TABLE statement through the driver from the callback arguments and returns
 * success only when that call returns nonzero. Execute, Finish and RollBack do no database work
 * and just return success.
 */
using System.Data;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;

using Ox.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _3_63_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {           
        #region Variables locales
        
        private const string cst_AlterColVisible  ="ALTER TABLE Products ADD Visible [bit] NULL";
        #endregion
        
        #region Constructeurs

        public _3_63_DataProductUpdate()
        {
        }
        #endregion
        
        #region Evènements de OxDbVersXCallBack
        
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande l_Command = new ITCSQLCommande(cst_AlterColVisible, System.Data.CommandType.Text);
            // A zero return from the driver is the only case that leads to the
            // ErrorUpdatingDatabase result.
            if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,l_Command) != 0)
            {            
                return ResultServiceHelper.NewResultOK();                
            }
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Nothing is undone here, and a Visible column added by Init stays in place.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        
        #endregion        
    }
}
