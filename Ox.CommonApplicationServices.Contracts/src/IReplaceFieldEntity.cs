/*
 * Declares a plain name and value pair, with no base interfaces or behaviour.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    public interface IReplaceFieldEntity
    {
        string Name { get; set; }
        string Value { get; set; }
    }
}
