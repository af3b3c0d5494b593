/*
 * Adds a nullable NVARCHAR(100) column, ZoomImgFileName, to the ProductsExt table as a database
 * version step. Init sends the one ALTER TABLE statement through the driver carried by the
 * callback arguments. The other three callbacks return success without touching the database.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Transactions;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData;

using Ox.Sys;


using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;

using Ox.DataPlug.Application.Resources;


namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _3_64_DataProductExtUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {           
        #region Variables locales
        
        private const string cst_ZoomImgFileName  ="ALTER TABLE ProductsExt ADD ZoomImgFileName [NVARCHAR](100) NULL";
        #endregion
        
        #region Constructeurs

        public _3_64_DataProductExtUpdate()
        {
        }
        #endregion
        
        #region Evènements de OxDbVersXCallBack
        
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande l_Command = new ITCSQLCommande(cst_ZoomImgFileName, CommandType.Text);
            // Success depends only on this driver call returning nonzero. A zero return yields the
            // ErrorUpdatingDatabase result, and nothing else about the column is checked.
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
        /// Returns success without issuing any statement, so the column added by Init is not
        /// dropped here.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        
        #endregion        
    }
}
