/*
 * Internal contract for an SOA environment that is also a factory of factories and creates
 * services by name.
 */
namespace IxdeNia.Sys.ITCFactoryServices.Interfaces
{
    internal interface IITCInternalSOAEnvironnement : IITCSOAEnvironnement, IITCBaseFactory<IITCFactoryServices, IITCInfosFactoryServices>
    {
        object NewSOAService(string in_NameService);
    }
}
