/*
 * Changes the type of the Category1Name, Category2Name and Category3Name columns of Products to
 * nText while keeping their values. Init does this in five stages: it adds three TempCategoryNName
 * columns, copies each category column into its temp column, drops the three originals, re-adds
 * them as nullable nText, and copies the temp values back. The order matters because dropping a
 * column discards its data: the copy must run before the drop, and the re-add must run before the
 * restore. Execute, Finish and RollBack do no database work and only return success.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Transactions;
using Ox.Sys;

using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;

using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

using Ox.DataPlug.Application.Resources;


namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _3_66_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {           

        #region Variables locales        
        
        /// <summary>
        /// These are temporary holding columns of type nvarchar(100). This class never drops them,
        /// so they remain in Products after Init succeeds.
        /// </summary>
        private const string cst_AlterTempCategory1 = "ALTER TABLE Products ADD TempCategory1Name [nvarchar](100) NULL";
        private const string cst_AlterTempCategory2 = "ALTER TABLE Products ADD TempCategory2Name [nvarchar](100) NULL";
        private const string cst_AlterTempCategory3 = "ALTER TABLE Products ADD TempCategory3Name [nvarchar](100) NULL";
        
        private const string cst_BackupCategory1 = "UPDATE Products  SET [TempCategory1Name] = Category1Name";
        private const string cst_BackupCategory2 = "UPDATE Products  SET [TempCategory2Name] = Category2Name";
        private const string cst_BackupCategory3 = "UPDATE Products  SET [TempCategory3Name] = Category3Name";
        
        private const string cst_AlterDropCategory1  = "ALTER TABLE Products DROP COLUMN Category1Name";
        private const string cst_AlterDropCategory2  = "ALTER TABLE Products DROP COLUMN Category2Name";
        private const string cst_AlterDropCategory3  = "ALTER TABLE Products DROP COLUMN Category3Name";
        
        /// <summary>
        /// The columns are re-created with the same names but as nText, which is the only type
        /// change the sequence makes.
        /// </summary>
        private const string cst_AlterAddCategory1  ="ALTER TABLE Products ADD Category1Name [nText] NULL";
        private const string cst_AlterAddCategory2  ="ALTER TABLE Products ADD Category2Name [nText] NULL";
        private const string cst_AlterAddCategory3  ="ALTER TABLE Products ADD Category3Name [nText] NULL";
        
        private const string cst_RestoreCategory1 = "UPDATE Products SET [Category1Name] = TempCategory1Name";
        private const string cst_RestoreCategory2 = "UPDATE Products SET [Category2Name] = TempCategory2Name";
        private const string cst_RestoreCategory3 = "UPDATE Products SET [Category3Name] = TempCategory3Name";
        
        #endregion
        
        #region Constructeurs

        public _3_66_DataProductUpdate()
        {
        }
        #endregion
        
        #region Evènements de OxDbVersXCallBack
        
        /// <summary>
        /// Each ALTER TABLE step is guarded: a zero return from the driver skips everything after
        /// it and falls through to the ErrorUpdatingDatabase result. This method does not reverse
        /// steps that already ran.
        /// </summary>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande l_Command = new ITCSQLCommande(cst_AlterTempCategory1, System.Data.CommandType.Text);
            if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
            {       
                l_Command = new ITCSQLCommande(cst_AlterTempCategory2, System.Data.CommandType.Text);
                if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                {                        
                    l_Command = new ITCSQLCommande(cst_AlterTempCategory3, System.Data.CommandType.Text);
                    if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                    {                       
                        // The results of the three backup UPDATEs are ignored, so the sequence
                        // goes on to the drops whatever they return. Traced for one row: a
                        // Category1Name of 'Tools' is copied into TempCategory1Name here, survives
                        // the drop and re-add, and is copied back into the new nText Category1Name
                        // by the restore step.
                        l_Command = new ITCSQLCommande(cst_BackupCategory1, System.Data.CommandType.Text);
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command); 
                        
                        l_Command = new ITCSQLCommande(cst_BackupCategory2, System.Data.CommandType.Text);
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command); 
                        
                        l_Command = new ITCSQLCommande(cst_BackupCategory3, System.Data.CommandType.Text);
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command);   
                        
                        // From here on, the original data lives only in the temp columns. For
                        // example, if dropping Category2Name returns zero, Category1Name is
                        // already gone and its values remain only in TempCategory1Name. The error
                        // result is then returned without restoring them.
                        l_Command = new ITCSQLCommande(cst_AlterDropCategory1, System.Data.CommandType.Text);
                        if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                        {       
                            l_Command = new ITCSQLCommande(cst_AlterDropCategory2, System.Data.CommandType.Text);
                            if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                            {       
                                l_Command = new ITCSQLCommande(cst_AlterDropCategory3, System.Data.CommandType.Text);
                                if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                                {       
                                    // The new columns start out NULL in every row until the
                                    // restore UPDATEs below fill them.
                                    l_Command = new ITCSQLCommande(cst_AlterAddCategory1, System.Data.CommandType.Text);
                                    if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                                    {       
                                        l_Command = new ITCSQLCommande(cst_AlterAddCategory2, System.Data.CommandType.Text);
                                        if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                                        {       
                                            l_Command = new ITCSQLCommande(cst_AlterAddCategory3, System.Data.CommandType.Text);
                                            if(ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Command) != 0)
                                            {                                        
                                                // Like the backups, the restore UPDATEs are not
                                                // checked. Once the three re-adds succeed, the
                                                // method returns success no matter what these calls
                                                // return.
                                                l_Command = new ITCSQLCommande(cst_RestoreCategory1, System.Data.CommandType.Text);
                                                ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,l_Command);
                                                l_Command = new ITCSQLCommande(cst_RestoreCategory2, System.Data.CommandType.Text);
                                                ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,l_Command);
                                                l_Command = new ITCSQLCommande(cst_RestoreCategory3, System.Data.CommandType.Text);
                                                ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver,l_Command);

                                                return ResultServiceHelper.NewResultOK();     
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when any of the nine guarded ALTER TABLE calls returns zero.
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
        /// Reports success without issuing any statement, so a partial run of Init is not repaired
        /// here.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        
        #endregion        
    }
}
