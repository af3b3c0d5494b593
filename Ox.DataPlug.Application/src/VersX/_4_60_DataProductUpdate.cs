/*
 * Adds two nullable columns to Products, Facets as nText and then FacetsNeedToUpdate as bit.
 * Execute runs the second ALTER only when the first returns a nonzero count, and it returns OK
 * only when both do. Every other outcome falls through to the ErrorUpdatingDatabase result.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    internal sealed class _4_60_DataProductUpdate
        : AbstractDbVerXCallBack
    {
        private const string cst_AlterAddFacets = "ALTER TABLE Products ADD Facets [nText] NULL";
        private const string cst_AlterAddFacetsNeedToUpdate = "ALTER TABLE Products ADD FacetsNeedToUpdate [bit] NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_AlterAddFacets, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
            {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0 )
                {
                    // The nesting means FacetsNeedToUpdate is added only after Facets succeeded.
                    // If this second ALTER returns 0, Facets stays in place and the error is
                    // returned.
                    using (var cmdb = new ITCSQLCommande(cst_AlterAddFacetsNeedToUpdate, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                    {
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdb) != 0)
                        {
                            return ResultServiceHelper.NewResultOK();
                        }
                    }
                }

                return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
        }
    }
}
