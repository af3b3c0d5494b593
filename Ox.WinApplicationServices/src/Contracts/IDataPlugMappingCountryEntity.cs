/*
 * Declares a country mapping contract that extends IValnetiaEntity with a name, an external string
 * ID, an integer Id and an optional ValnetiaID.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugMappingCountryEntity.
    /// </summary>
    public interface IDataPlugMappingCountryEntity: IValnetiaEntity
    {
        string Name { get; set; }

        string ExternalID { get; set; }

        int Id { get; set; }

        int? ValnetiaID { get; set; }
    }
}
