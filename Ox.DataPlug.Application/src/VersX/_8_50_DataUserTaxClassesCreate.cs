/*
 * Creates the UserTaxClasses table if information_schema has no table by that name. Init keeps the
 * answer in _Exists. Execute depends on Init having run on the same instance: it issues the CREATE
 * TABLE only when the flag is false and otherwise returns success. The columns match
 * ProductTaxClasses, except that ExternalID is nvarchar(35) instead of ntext.
 */
using System;
using System.Linq;

using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_50_DataUserTaxClassesCreate : AbstractDbVerXCallBack
    {
        #region private fields
        /// <summary>
        /// Set by Init and read by Execute; stays false when the check does not return int 1.
        /// </summary>
        private Boolean _Exists = false;
        /// <summary>
        /// Filters by table name only, across schemas, and returns 1 or 0.
        /// </summary>
        private const String cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'UserTaxClasses')) then 1 else 0 end";
        /// <summary>
        /// Created and Modified are NOT NULL with no default, so every insert must set them. ID
        /// comes from IDENTITY(1,1).
        /// </summary>
        private const String CST_CREATE_USERTAXCLASSES = @"CREATE TABLE UserTaxClasses(
                                                            ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                            AccountsID int NULL,
                                                            Name [nvarchar] (50) NULL,
                                                            ValnetiaID int NULL,
	                                                        ExternalID nvarchar(35) NULL,
		                                                    AppID nvarchar(40) NULL,
		                                                    Created datetime NOT NULL,
		                                                    Modified datetime NOT NULL,
		                                                    SentToValnetia datetime NULL)";
        #endregion

        #region public methods
        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Text))
            {
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is Int32 res)
                {
                    if (res == 1)
                    {                        
                        _Exists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {

            if (!_Exists)
            {
                using (ITCSQLCommande cmd = new ITCSQLCommande(CST_CREATE_USERTAXCLASSES, System.Data.CommandType.Text, ITCTypeRequete.Text))
                {
                    // Zero from the driver is the only result reported as the update error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                        return ResultServiceHelper.NewResultOK();
                    else
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else
                return ResultServiceHelper.NewResultOK();

        }
        #endregion
    }
}
