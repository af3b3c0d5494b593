namespace Ox.Sys.OxComponentModel.SysServices
{
    using System;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Contracts;

    /// <summary>
    /// Interface IOxEmailNoticationService.
    /// </summary>
    public interface IOxEmailNoticationService {
        /// <summary>
        /// Procedure SendMail.
        /// </summary>
        IResult SendMail(IOxIdentityAppDomain identity, string subject, string message);

        /// <summary>
        /// Procedure SendMail.
        /// </summary>
        IResult SendMail(IOxIdentityAppDomain identity, string key, string subject, string message);



        /// <summary>
        /// Procedure SendMail.
        /// </summary>
        IResult SendMail(IOxIdentityAppDomain identity, string subject, IOxAppDomainErrorArgs args);

        /// <summary>
        /// Procedure SendMail.
        /// </summary>
        IResult SendMail(IOxIdentityAppDomain identity, string key, string subject, IOxAppDomainErrorArgs args);



        /// <summary>
        /// Procedure SendMail.
        /// </summary>
        IResult SendMail(IOxIdentityAppDomain identity, string subject, UnhandledExceptionEventArgs e);

        /// <summary>
        /// Procedure SendMail.
        /// </summary>
        IResult SendMail(IOxIdentityAppDomain identity, string key, string subject, UnhandledExceptionEventArgs e);
    }
}
