/*
 * Looks up a service object by name flag for the entry assembly; the generic overload casts that
 * result to the requested type.
 */
using IxdeNia.Sys.Config.SOA;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Scheduling;

namespace DordeVel.Helpers {
	public static class SOAHelper	{
		public static T NameSpaceService<T>(string in_NameFlag) {
			return (T)NameSpaceService(in_NameFlag);
		}

		public static object NameSpaceService(string in_NameFlag) {
			return ITCProxyFlagsService.Service(AssemblyUtils.GetEntryAssembly(), in_NameFlag);
		}
	}
}
