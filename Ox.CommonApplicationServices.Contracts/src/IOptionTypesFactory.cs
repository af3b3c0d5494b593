using Ox.Sys.OxServices.Contracts;
namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Option Types Factory
    /// Entity or internal object factory
    /// </summary>
    public interface IOptionTypesFactory : IOxEntityFactory
    {
        /// <summary>
        /// Returns a new OptionType Entity
        /// </summary>
        /// <returns>The OptionType Entity</returns>
        IOptionTypesEntity NewOptionTypesEntity();

        /// <summary>
        /// Returns a new OptionTypeDetail Entity
        /// </summary>
        /// <returns>The OptionTypeDetail Entity</returns>
        IOptionTypeDetailEntity NewOptionTypeDetailEntity();

        /// <summary>
        /// Returns a new OptionTypeList Entity
        /// </summary>
        /// <returns>The OptionTypeList Entity</returns>
        IOptionTypeListEntity NewOptionTypeListEntity();
    }
}
