/*
 * Adapts an IDataReader to ReaderFluxData. Rows come from EnumerableIDataReader, and each row,
 * which is the reader itself, is cast to IDataRecord and passed to SetDataReader.
 */
using System.Data;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    internal sealed class FluxDataReader: ReaderFluxData
    {
        public override void SetData(IITCSetData in_SetData, object in_InstanceMetier, object in_Row)
        {
            in_SetData.SetDataReader(in_InstanceMetier, (IDataRecord) in_Row);
        } 

        public FluxDataReader(IDataReader in_Reader)
            : base(new EnumerableIDataReader(in_Reader)) { }
    }
}
