using System.Data;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Accesseur CIL pour modifier les DataMember depuis de la DataAccess
    /// </summary>
    public interface IITCSetData
    {
        #region DataRow
        void SetFetchDataRow(object instance, DataRow in_FluxData);
        void SetDataRow(object instance, DataRow in_FluxData);
        #endregion
        #region IDataRecord
        void SetFetchDataReader(object instance, IDataRecord in_FluxData);
        void SetDataReader(object instance, IDataRecord in_FluxData);
        #endregion
    }
}
