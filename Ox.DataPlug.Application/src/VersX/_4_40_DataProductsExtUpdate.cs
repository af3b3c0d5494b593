/*
 * Recreates ProductsExt.ZoomImgFileName as nvarchar(300) while keeping its values, by moving them
 * through a temporary ObsoleteZoomImgFileName column. Execute runs six statements in a fixed
 * order: add the temporary column, copy the values into it, drop the old column, add the new one,
 * copy the values back, then drop the temporary column. Each statement depends on the one before
 * it, so the commands are nested, and a failed check skips every later statement.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    internal sealed class _4_40_DataProductsExtUpdate
        : AbstractDbVerXCallBack
    {
        /// <summary>
        /// The temporary column is nvarchar(100) and holds the values while ZoomImgFileName does
        /// not exist.
        /// </summary>
        private const string cst_AlterAddObsoleteZoomImgFileName = "ALTER TABLE ProductsExt ADD ObsoleteZoomImgFileName [nvarchar](100) NULL";
        private const string cst_AlterSetObsoleteZoomImgFileName = "UPDATE ProductsExt set ObsoleteZoomImgFileName = ZoomImgFileName";
        private const string cst_AlterDropZoomImgFileName = "ALTER TABLE ProductsExt drop column ZoomImgFileName";
        private const string cst_AlterAddZoomImgFileName = "ALTER TABLE ProductsExt ADD ZoomImgFileName [nvarchar](300) NULL";
        private const string cst_AlterSetZoomImgFileName = "UPDATE ProductsExt set ZoomImgFileName = ObsoleteZoomImgFileName";
        private const string cst_AlterDropObsoleteZoomImgFileName = "ALTER TABLE ProductsExt drop column ObsoleteZoomImgFileName";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            bool ok = false;
            using (var cmd = new ITCSQLCommande(cst_AlterAddObsoleteZoomImgFileName, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
            {
                // A zero count from this first ADD skips every later statement and falls through
                // to the error at the end, leaving ZoomImgFileName untouched.
                ok = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0 ? true : false;
                if (ok)
                {
                    //On Initialise le champ ObsoleteZoomImgFileName avec ZoomImgFileName
                    using (var cmdC = new ITCSQLCommande(cst_AlterSetObsoleteZoomImgFileName, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                    {
                        // The copy's count is ignored, so an empty ProductsExt, where the UPDATE
                        // may affect 0 rows, still goes on to the drop. The count of the following
                        // DROP is ignored as well.
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdC);
                        using (var cmdD = new ITCSQLCommande(cst_AlterDropZoomImgFileName, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                        {
                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdD);
                            using (var cmdE = new ITCSQLCommande(cst_AlterAddZoomImgFileName, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                            {
                                // The saved values are copied back only once the new nvarchar(300)
                                // column exists. A zero count here skips the copy and leaves the
                                // values in ObsoleteZoomImgFileName.
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdE) != 0)
                                {
                                    using (var cmdF = new ITCSQLCommande(cst_AlterSetZoomImgFileName, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                                    {
                                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdF);
                                        using (var cmdG = new ITCSQLCommande(cst_AlterDropObsoleteZoomImgFileName, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                                        {
                                            // Success needs a nonzero count from this final DROP.
                                            // Every other path out of the nesting reaches the
                                            // error return below.
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdG) != 0)
                                            {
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

            // This is reached whenever a checked step returns 0, and statements that already ran
            // are not undone here.
            return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
        }
    }
}
