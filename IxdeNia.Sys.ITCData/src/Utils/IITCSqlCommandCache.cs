/*
 * Cached command: its SQL text, connection string and parameter array.
 */
namespace IxdeNia.Sys.ITCData.Utils
{
    using System.Data;

    public interface IITCSqlCommandCache
    {
        string Command { get; }

        string ConnectionString { get; }

        IDbDataParameter[] DbParams { get; }
    }
}
