namespace Ox.Sys.OxComponentModel.SysServices
{
    /// <summary>
    /// System service handing the errors of a domain on to the <see cref="ILogErrorAppDomainService"/>
    /// of its own domain or of its owner.
    /// </summary>
    public interface IProxyLogErrorAppDomainService : ILogErrorAppDomainService, IOxSysService
    {
    }
}
