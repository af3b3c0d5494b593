/*
 * Returns DataProductExt rows as a raw DataTable without building objects from them. The
 * parameterless Select passes a null criterion to the filtered overload.
 */
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System.Data;

namespace Ox.WinCRUDServices.Services
{
    public class ProductExtDataTableCRUDService : WinCRUDService
    {
        public DataTable Select()
        {
            return Select(null);
        }

        public DataTable Select(IITCCritere predicate)
        {
            using (ITCDatasItems<DataProductExt> iTCDatasItems = new ITCDatasItems<DataProductExt>())
            {
                // Only the ITCDatasItems is disposed here; the returned table is handed to the
                // caller, who then owns and disposes it.
                return iTCDatasItems.SelectByCritere(predicate);
            }
        }
    }
}
