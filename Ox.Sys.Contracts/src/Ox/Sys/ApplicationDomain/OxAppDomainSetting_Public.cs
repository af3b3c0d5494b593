/*
 * Server settings as read-only flags and enum choices; an additional server extends them with two
 * factory types, the same pair for which IOxSetupServers gives defaults.
 */
using System;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.MessagingSystems;

namespace Ox.Sys.ApplicationDomain
{
    public interface IOxSettingServer
    {
        bool AllowAnnonymousAppDomain { get; }
        bool Enabled { get; }
        OxAllowMessageType MessageType { get; }
        OxAutoDispatchMessageType AutoDispatchMessageType { get; }
    }

    public interface IOxSettingAdditionalServer : IOxSettingServer
    {
        Type FactorySettingServer { get; }
        Type FactoryIdentityMessaging { get; }
    }
}
