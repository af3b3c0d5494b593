/*
 * Flag entry and collection used inside a per-assembly element. FlagService has the same Flag and
 * NameService schema as the level entries, and its collection is keyed by Flag.
 */
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config.SOA.Interfaces;
using IxdeNia.Sys.Config.SOA.ServicesEntreprise;
using IxdeNia.Sys.Config.SOA.ServicesApplication;
using IxdeNia.Sys.Config.SOA.ServicesClient;
using IxdeNia.Sys.Config.SOA.ServicesSocle;
namespace IxdeNia.Sys.Config.SOA
{
    public sealed class FlagServiceServiceCollection : AbstractFlagServiceCollection<FlagService>
    {

    }
    public sealed class FlagService : AbstractFlagService,IFlagService
    {
    }
}
