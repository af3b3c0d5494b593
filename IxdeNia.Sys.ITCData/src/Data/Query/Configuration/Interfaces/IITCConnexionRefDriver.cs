/*
 * Settable connection reference: its name, driver name and connection string.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces
{
    public interface IITCConnexionRefDriver
    {
        string ConnectionString { get; set; }

        string Name { get; set; }

        string NameDriver { get; set; }
    }
}
