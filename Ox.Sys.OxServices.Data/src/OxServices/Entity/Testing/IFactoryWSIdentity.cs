/*
 * A factory that turns a token string into an IAuthenticationStatus.
 */
using System;
using Ox.Sys.OxSecurity;

namespace Ox.Sys.OxServices.Entity.Testing
{
    public interface IFactoryWSIdentity
    {
        IAuthenticationStatus NewIWSIdentity(String token);
    }

}
