using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Interface of a list of OptionType
    /// </summary>
    public interface IOptionTypeListEntity : IEntity
    {
        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <value>The list.</value>
        IValnetiaEntity[] OxIDList { get; }
    }
}
