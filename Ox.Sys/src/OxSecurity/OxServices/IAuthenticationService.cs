/*
 * Token authentication contract. One Authentication overload returns a status and the other takes
 * an existing one. SetError puts a status code and detail on a status, the token is tested for
 * size and characters, GetToken maps an auth key, and account settings come from a status.
 */
using System;
using Ox.Sys.Network;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxSecurity.OxServices
{
    public interface IAuthenticationService
    {
        void SetError(IAuthenticationStatus authenticationStatus, AuthenticationStatusCode statusCode, String errorDetail);

        IAuthenticationStatus Authentication(String token);

        void Authentication(IAuthenticationStatus authenticationStatus, String token);

        Boolean IsSizeValid(String token);

        Boolean IsCharValid(String token);

        IDataResult<String> GetToken(String authKey);

        IDataResult<IAccountSetting> GetAccountSetting(IAuthenticationStatus authenticationStatus);


        string Message { get; set; }

    }
}
