/*
 * Entreprise-level flag entry that inherits the whole Flag and NameService schema from
 * AbstractFlagService.
 */
using IxdeNia.Sys.Config.SOA.Interfaces;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
namespace IxdeNia.Sys.Config.SOA.ServicesEntreprise
{
    public sealed class EntrepriseFlagService : AbstractFlagService, IEntrepriseFlagService
    {
    }
}
