namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Interface of an option type entity
    /// </summary>
    public interface IOptionTypesEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity
    {
        /// <summary>
        /// System name of the referenced optiontype
        /// </summary>
        string SystemName { get; set; }

        /// <summary>
        /// Name of the optiontype
        /// </summary>
        string Name { get; set; }
    }
}
