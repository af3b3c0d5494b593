/*
 * Client-level flag entry with exactly the Flag and NameService schema of AbstractFlagService.
 */
using IxdeNia.Sys.Config.SOA.Interfaces;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
namespace IxdeNia.Sys.Config.SOA.ServicesClient
{
    public sealed class ClientFlagService : AbstractFlagService, IClientFlagService
    {
    }
	
}
