/*
 * Factory creating language entities that carry an ISO language code.
 */
using Ox.Sys.OxServices.Contracts;


namespace Ox.CommonApplicationServices.Contracts{
    public interface ILanguageFactory : IOxEntityFactory
    {
        ILanguageEntity NewLanguageEntity();

    }
}
