using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Interface of OptionValues entity in CSI
    /// </summary>
    public interface IOptionValuesEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity
    {
        /// <summary>
        /// Gets or sets the code.
        /// The system name of the option type object who refers to this
        ///  option value.
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; set; }
    }
}
