namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using System.Data;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

    /// <summary>
    /// Commands per mapped class for one kind of statement.
    /// </summary>
    public interface IITCResultSQLCommande : IITCProviderSQLResult<IITCSQLCommande>
    {
    }

    /// <summary>
    /// Readers per mapped class for one kind of statement.
    /// </summary>
    public interface IITCResultDataReader : IITCProviderSQLResult<IDataReader>
    {
    }
}
