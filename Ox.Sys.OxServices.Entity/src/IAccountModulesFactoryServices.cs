/*
 * Declares a service that returns the module descriptions available to a given identity.
 */
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity
{
    public interface IAccountModulesFactoryServices : IOxService	
	{
		IOxModuleInfo[] GetModules(IWSIdentity identity);
	}
}
