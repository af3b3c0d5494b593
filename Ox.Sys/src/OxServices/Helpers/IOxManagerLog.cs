/*
 * Logging contract. It records errors, optionally with the request flux, and web service calls by
 * identity and method identifier. It counts today's calls per identity and optional app ID, and
 * adds message entries that return an IResult.
 */
using System;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Helpers
{
    public interface IOxManagerLog : IDisposable
    {
        void SetErrorLog(Exception error, bool saveRequestFlux);
        void SetErrorLog(Exception error);
        void SetWebServicesLog(IWSIdentity identity, Int32 methodIdentifier);
        void SetWebServicesLog();
        void AddLog(IWSIdentity identity, Int32 identifierMethod, String appID);
        Int32 CountCallWebServicesToDay(IWSIdentity identity, Int32? appId);
        IResult AddLogMessage(IWSIdentity identity, IOxMessageLog messageLog);
    }
}
