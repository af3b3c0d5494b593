/*
 * Adds six nullable columns to the ProductsExt table as one database version step: a name column,
 * a values column and a type column for each of two attributes. All the schema work happens in
 * Init. Init runs the ALTER TABLE statements one after another through the driver carried in the
 * callback arguments, and it stops at the first call that returns zero. Execute, Finish and
 * RollBack do no database work and only return a success result.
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
    internal sealed class _3_63_DataProductExtUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {           
        #region Variables locales
        
        /// <summary>
        /// Each constant is a complete statement. Init does not run them in the order declared
        /// here: it runs values, type, then name for attribute 1, and then name, values, type for
        /// attribute 2.
        /// </summary>
        private const string cst_AlterColAttribute1Name  ="ALTER TABLE ProductsExt ADD Attribute1Name [NVARCHAR](50) NULL";
        private const string cst_AlterColAttribute1Values  ="ALTER TABLE ProductsExt ADD Attribute1Values [nText] NULL";
        private const string cst_AlterColAttribute1Type  ="ALTER TABLE ProductsExt ADD Attribute1Type [bit] NULL";

        private const string cst_AlterColAttribute2Name  ="ALTER TABLE ProductsExt ADD Attribute2Name [NVARCHAR](50) NULL";
        private const string cst_AlterColAttribute2Values  ="ALTER TABLE ProductsExt ADD Attribute2Values [nText] NULL";
        private const string cst_AlterColAttribute2Type  ="ALTER TABLE ProductsExt ADD Attribute2Type [bit] NULL";
        #endregion
        
        #region Constructeurs

        public _3_63_DataProductExtUpdate()
        {
        }
        #endregion
        
        #region Evènements de OxDbVersXCallBack
        
        /// <summary>
        /// Each step runs only if the one before it returned nonzero, so a zero return ends the
        /// chain with the ErrorUpdatingDatabase result. This method does not undo statements that
        /// already ran: if the third call, for Attribute1Name, returns zero, Attribute1Values and
        /// Attribute1Type stay added and the error is returned.
        /// </summary>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande l_Command = new ITCSQLCommande(cst_AlterColAttribute1Values, System.Data.CommandType.Text);
            if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
            {
                l_Command = new ITCSQLCommande(cst_AlterColAttribute1Type, System.Data.CommandType.Text);
                if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                {            
                    l_Command = new ITCSQLCommande(cst_AlterColAttribute1Name, System.Data.CommandType.Text);
                    if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                    {     
                        l_Command = new ITCSQLCommande(cst_AlterColAttribute2Name, System.Data.CommandType.Text);
                        if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                        {     
                            l_Command = new ITCSQLCommande(cst_AlterColAttribute2Values, System.Data.CommandType.Text);
                            if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                            {   
                                l_Command = new ITCSQLCommande(cst_AlterColAttribute2Type, System.Data.CommandType.Text);
                                if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                                {   
                                    // Reached only when all six calls returned nonzero.
                                    return ResultServiceHelper.NewResultOK();                                        
                                }
                            }
                        }
                    }
                }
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
        /// Reports success without issuing any statement, so columns added by Init are not removed
        /// here.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        
        #endregion        
    }
}
