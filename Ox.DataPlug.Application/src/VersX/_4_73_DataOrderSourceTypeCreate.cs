/*
 * Creates the OrderSourceType table as one step of a database upgrade, implementing the four
 * callback stages directly instead of through a base class. Only Execute touches the database.
 * Init, Finish and RollBack each return success without doing any work, so RollBack does not drop
 * a table that Execute created.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;
namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _4_73_DataOrderSourceTypeCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Fields

        /// <summary>
        /// The database fills ID through IDENTITY, starting at 1 with a step of 1, so inserts must
        /// not supply it. SentToValnetia, ExternalID and ExternalName are the only nullable
        /// columns, so every insert must give the other five.
        /// </summary>
        private const string cst_CREATE_OrderSourceType = @"CREATE TABLE OrderSourceType (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                ValnetiaID int NOT NULL,
	                                                Name nvarchar(100) NOT NULL,	                                                
		                                            Created datetime NOT NULL,
		                                            Modified datetime NOT NULL,
		                                            SentToValnetia datetime NULL,
                                                    ExternalID nvarchar(50) NULL,
                                                    ExternalName nvarchar(100) NULL)";

        #endregion

        #region Methods

        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // The CREATE runs with no prior existence check. A nonzero driver return counts as
            // success, and zero produces the generic database update error.
            using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(cst_CREATE_OrderSourceType, System.Data.CommandType.Text, ITCTypeRequete.Normal))
            {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, aITCSQLCommande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
                else
                {
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
        }

        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        } 

        #endregion
    }
}
