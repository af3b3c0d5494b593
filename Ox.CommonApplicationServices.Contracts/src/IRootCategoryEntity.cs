/*
 * Declares a root category entity made of a name and a language.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    public interface IRootCategoryEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity, Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        string Name { get; set; }
        string Language { get; set; }
    }
}
