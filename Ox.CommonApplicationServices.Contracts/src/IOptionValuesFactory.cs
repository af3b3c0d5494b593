using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Option Values Factory
    /// </summary>
    public interface IOptionValuesFactory : IOxEntityFactory
    {
        /// <summary>
        /// Returns a new OptionValues Entity
        /// </summary>
        /// <returns>The option values Entity</returns>
        IOptionValuesEntity NewOptionValuesEntity();
    }
}
