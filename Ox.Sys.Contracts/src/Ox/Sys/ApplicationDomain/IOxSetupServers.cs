/*
 * Lists the extra server settings of an application domain as an enumerable sequence, next to
 * default factory types whose names pair with each server's own factory types.
 */
using System.Collections.Generic;
using System;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.ModelException;
using System.Runtime.CompilerServices;
using Ox.Sys.MessagingSystems;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.Sys.ApplicationDomain
{
    public interface IOxSetupServers : IEnumerable<IOxSettingAdditionalServer>
    {
        Type DefaultFactorySettingServer { get; }
        Type DefaultFactoryIdentityMessaging { get; }
    }
}
