/*
 * Adapts a DataTable to ReaderFluxData. Its Rows collection is enumerated, and each DataRow is
 * passed to SetDataRow to fill the business instance.
 */
using System.Data;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    internal sealed class FluxDataRow: ReaderFluxData
    {
        public override void SetData(IITCSetData in_SetData, object in_InstanceMetier, object in_Row)
        {
            in_SetData.SetDataRow(in_InstanceMetier, (DataRow)in_Row);
        }

        public FluxDataRow(DataTable in_Table)
            : base(in_Table.Rows) { }
    }
}
