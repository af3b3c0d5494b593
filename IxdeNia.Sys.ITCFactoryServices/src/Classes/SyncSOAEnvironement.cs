/*
 * Wraps an internal SOA environment in a generic sync-factory base and forwards service creation
 * by name.
 */
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   internal sealed class SyncSOAEnvironement:
      ITCBaseSyncFactory<IITCInternalSOAEnvironnement, IITCInfosSOAEnvironnement, IITCFactoryServices, IITCInfosFactoryServices>
      , IITCInternalSyncSOAEnvironnement
   {
      public SyncSOAEnvironement(IITCInternalSOAEnvironnement in_SOAEnvirronement)
         :base(in_SOAEnvirronement)
      {
      }

      /// <summary>
      /// Passes the name unchanged to NewSOAService on the base class's Service and returns its
      /// result as is.
      /// </summary>
      public object NewSOAService(string in_NameService)
      {
         return Service.NewSOAService(in_NameService);
      }
   }
}
