/*
 * Creates the Category table as a database version upgrade step. Init executes the CREATE TABLE
 * statement once and turns the driver's result into either success or the ErrorUpdatingDatabase
 * error. The other three callbacks only return success.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Implements IOxDbVersXCallBack directly rather than deriving from a base callback, so all
    /// four callback methods are defined here.
    /// </summary>
    internal sealed class _3_80_DataCategoryCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants

        /// <summary>
        /// ID is an identity key that starts at 1 and steps by 1. AccountsID, ValnetiaID, Created
        /// and Modified are NOT NULL, so every insert must supply them. ParentID is nullable, which
        /// allows top-level categories.
        /// </summary>
        private const string cst_CREATE_CATEGORIES = @"CREATE TABLE Category (
                                                    ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                    AccountsID int NOT NULL,
                                                    ValnetiaID int NOT NULL,
                                                    CatCode int,
                                                    Name nvarchar(100) NULL,
                                                    Description ntext NULL,
                                                    ImgFileName nvarchar(100) NULL,
                                                    ParentID int NULL,
                                                    MetaTitle nvarchar(100) NULL,
                                                    MetaDescription nvarchar(200) NULL,
                                                    MetaKeywords nvarchar(200) NULL,
                                                    Header ntext NULL,
                                                    Created datetime NOT NULL,
                                                    Modified datetime NOT NULL,
                                                    SentToValnetia datetime NULL,
                                                    ExportID nvarchar(20) NULL)";

        #endregion Constants

        #region Object

        //------------------------------------------------------------------------------------------------------------------------
        public _3_80_DataCategoryCreate()
        {
        }

        #endregion

        #region Methods

        #region Public

        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The command sends the whole CREATE TABLE text as plain SQL (CommandType.Text) and is
            // disposed by the using block on either return path.
            using (ITCSQLCommande l_AccountsCommande = new ITCSQLCommande(_3_80_DataCategoryCreate.cst_CREATE_CATEGORIES, CommandType.Text))
            {
                // Nonzero counts as success. CatCode has no NULL or NOT NULL clause, so its
                // nullability follows the database default rather than an explicit rule like the
                // other columns.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_AccountsCommande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
                else
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
        }

        /// <summary>
        /// There is no further work after Init; Execute and Finish report success so the upgrade
        /// can continue.
        /// </summary>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Returns success without dropping the table, so once Category is created it remains even
        /// when the upgrade is rolled back.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        #endregion Public

        #endregion Methods
    }
}
