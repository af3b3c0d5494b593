using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Return an ErrorListEntity
    /// </summary>
    public interface IErrorListEntity : IEntity
    {
        /// <summary>
        /// Return the list
        /// </summary>
        IErrorEntity[] ErrorList { get; }
    }
}
