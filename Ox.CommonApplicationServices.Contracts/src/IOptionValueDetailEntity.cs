using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Interface of OptionValue DetailEntity in CSI
    /// </summary>
    public interface IOptionValueDetailEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity
    {
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Gets or sets the name CA.
        /// </summary>
        string NameCA { get; set; }
        /// <summary>
        /// Gets or sets the name DE.
        /// </summary>
        string NameDE { get; set; }
        /// <summary>
        /// Gets or sets the name EN.
        /// </summary>
        string NameEN { get; set; }
        /// <summary>
        /// Gets or sets the name ES.
        /// </summary>
        string NameES { get; set; }
        /// <summary>
        /// Gets or sets the name FR.
        /// </summary>
        string NameFR { get; set; }
        /// <summary>
        /// Gets or sets the name it.
        /// </summary>
        string NameIT { get; set; }
        /// <summary>
        /// Gets or sets the name nl.
        /// </summary>
        string NameNL { get; set; }
        /// <summary>
        /// Gets or sets the name pt.
        /// </summary>
        string NamePT { get; set; }
    }
}
