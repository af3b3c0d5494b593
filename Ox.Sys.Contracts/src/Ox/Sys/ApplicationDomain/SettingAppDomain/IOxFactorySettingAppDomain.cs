/*
 * Declares the factory contract that turns an application domain's context into that domain's
 * setting object; callers depend on the interface only, not on a concrete builder.
 */
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using System.Runtime.CompilerServices;
using Ox.Sys.ModelException;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys;
using IxdeNia.Sys.RegisterClasse.Classes;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.MessagingSystems;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System.Runtime.Serialization.Formatters.Binary;

namespace Ox.Sys.ApplicationDomain.SettingAppDomain
{
    /// <summary>
    /// Builds the setting of a domain from its context.
    /// </summary>
    public interface IOxFactorySettingAppDomain
    {
        IOxSettingAppDomain NewSettingAppDomain(IOxAppDomainContext context);
    }
}
