/*
 * Socle-level flag entry; all its configuration properties come from AbstractFlagService.
 */
using IxdeNia.Sys.Config.SOA.Interfaces;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
namespace IxdeNia.Sys.Config.SOA.ServicesSocle
{
    public sealed class SocleFlagService : AbstractFlagService, ISocleFlagService
    {
    }
	
}
