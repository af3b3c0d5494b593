/*
 * Mutable argument holder handed to each validator's Validate: it carries the element's info plus
 * its service, sync-service and facade types, which validators read and compare against the type
 * being checked.
 */
using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Classe d'agument validateur.
   /// </summary>
   internal sealed class ITCArgumentsValidator: ITCObject, IArgsValidator
   {
      private IITCInfosElement infosElement;
      private Type typeService;
      private Type typeSyncService;
      private Type typeFacade;

      public IITCInfosElement InfosElement
      {
         get { return infosElement; }
         set { infosElement = value; }
      }

      public Type TypeService
      {
         get { return typeService; }
         set { typeService = value; }
      }

      public Type TypeSyncService
      {
         get { return typeSyncService; }
         set { typeSyncService = value; }
      }

      /// <summary>
      /// Compared first when validators choose error wording; a checked type equal to neither this
      /// nor TypeService gets the sync-service wording.
      /// </summary>
      public Type TypeFacade
      {
         get { return typeFacade; }
         set { typeFacade = value; }
      }

      internal ITCArgumentsValidator()
      {
      }
   }
}
