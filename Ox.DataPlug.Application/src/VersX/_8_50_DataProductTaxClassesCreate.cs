/*
 * Creates the ProductTaxClasses table when information_schema lists no table of that name. Init
 * stores the existence check in _Exists. Execute, called afterwards on the same instance, runs the
 * CREATE TABLE only while the flag is false; otherwise it reports success and changes nothing.
 * Each row holds an account key, a name of up to 50 characters, a ValnetiaID, an ntext ExternalID,
 * an AppID and the three timestamps.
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
    internal sealed class _8_50_DataProductTaxClassesCreate : AbstractDbVerXCallBack
    {
        #region private fields
        /// <summary>
        /// Shared between Init and Execute; left false when the check returns anything but int 1.
        /// </summary>
        private Boolean _Exists = false;
        /// <summary>
        /// The match is on table name alone, in any schema, and returns 1 or 0.
        /// </summary>
        private const String cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'ProductTaxClasses')) then 1 else 0 end";
        /// <summary>
        /// ExternalID is ntext here, not the nvarchar used by UserTaxClasses. Created and Modified
        /// are NOT NULL without defaults, so every insert must supply them.
        /// </summary>
        private const String CST_CREATE_PRODUCTTAXCLASSES = @"CREATE TABLE ProductTaxClasses(
                                                            ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                            AccountsID int NULL,
                                                            Name [nvarchar] (50) NULL,
                                                            ValnetiaID int NULL,
	                                                        ExternalID [ntext] NULL,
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
                using (ITCSQLCommande cmd = new ITCSQLCommande(CST_CREATE_PRODUCTTAXCLASSES, System.Data.CommandType.Text, ITCTypeRequete.Text))
                {
                    // Zero from the driver becomes the update error; any other value counts as the
                    // table created.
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
