using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Result holding an Ox id (element "OxID").
    /// </summary>
    public interface IValnetiaIdResult : IDataResult<int>
    {
    }
}
