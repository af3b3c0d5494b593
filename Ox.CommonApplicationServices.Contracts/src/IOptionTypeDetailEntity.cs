namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Detail Entity describes an OptionsTypeEntity
    /// </summary>
    public interface IOptionTypeDetailEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity
    {
        /// <summary>
        /// Gets or sets the name ca.
        /// </summary>
        /// <value>The name ca.</value>
        string NameCA { get; set; }
        /// <summary>
        /// Gets or sets the name de.
        /// </summary>
        /// <value>The name de.</value>
        string NameDE { get; set; }
        /// <summary>
        /// Gets or sets the name EN.
        /// </summary>
        /// <value>The name EN.</value>
        string NameEN { get; set; }
        /// <summary>
        /// Gets or sets the name ES.
        /// </summary>
        /// <value>The name ES.</value>
        string NameES { get; set; }
        /// <summary>
        /// Gets or sets the name FR.
        /// </summary>
        /// <value>The name FR.</value>
        string NameFR { get; set; }
        /// <summary>
        /// Gets or sets the name it.
        /// </summary>
        /// <value>The name it.</value>
        string NameIT { get; set; }
        /// <summary>
        /// Gets or sets the name nl.
        /// </summary>
        /// <value>The name nl.</value>
        string NameNL { get; set; }
        /// <summary>
        /// Gets or sets the name pt.
        /// </summary>
        /// <value>The name pt.</value>
        string NamePT { get; set; }
        /// <summary>
        /// Gets or sets the name of the system.
        /// </summary>
        /// <value>The name of the system.</value>
        string SystemName { get; set; }
        /// <summary>
        /// Gets the option value list for this IOptionType.
        /// </summary>
        /// <value>The list.</value>        
        IOptionValueDetailEntity[] OptionValueList { get; }
    }
}
