/*
 * Declares an internal class that has only an empty public constructor.
 */
namespace Ox.Sys.OxServices.Data
{
    class IConfigEntity
    {
        public IConfigEntity()
        {
        }
    }
}
