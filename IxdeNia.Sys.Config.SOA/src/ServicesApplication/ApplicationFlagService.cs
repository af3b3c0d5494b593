/*
 * Concrete Application-level flag service that adds no members to AbstractFlagService.
 */
using IxdeNia.Sys.Config.SOA.Interfaces;

namespace IxdeNia.Sys.Config.SOA.ServicesApplication
{
    public sealed class ApplicationFlagService:AbstractFlagService, IApplicationFlagService
    {
    }
}
