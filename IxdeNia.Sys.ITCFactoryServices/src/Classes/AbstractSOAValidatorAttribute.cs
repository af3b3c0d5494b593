using System;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Classe de validation du pattern SOA.
   /// </summary>
   public abstract class AbstractSOAValidatorAttribute: AbstractValidator
   {
      /// <summary>
      /// Vérifie le respect du pattern SOA en cours de création.
      /// </summary>
      protected abstract void DoSOAValidate_TypeSyncService(object in_ContextService,
         IArgsValidator in_Args);

      /// <summary>
      /// Vérifie le respect du pattern SOA en cours de création.
      /// </summary>
      protected abstract void DoSOAValidate_TypeService(object in_ContextService,
         IArgsValidator in_Args);

      /// <summary>
      /// Vérifie le respect du pattern SOA en cours de création.
      /// </summary>
      protected abstract void DoSOAValidate_TypeFacade(object in_ContextService,
         IArgsValidator in_Args);

      /// <summary>
      /// Vérifie le respect du pattern SOA en cours de création.
      /// </summary>
      protected abstract void DoSOAValidate_ContexteService(object in_ContextService,
         IArgsValidator in_Args);

      public AbstractSOAValidatorAttribute()
      {
      }

      /// <summary>
      /// Reports the generic Type target, yet Validate dispatches on the stage passed in, so one
      /// attribute covers all four stages.
      /// </summary>
      public override ValidatorType TargetDefinition
      {
         get { return ValidatorType.Type; }
      }

      public override void Validate(object in_ContextService, IArgsValidator in_Args,
         ValidatorType in_ValidatorType)
      {
         // A stage not listed here is ignored without error.
         switch (in_ValidatorType)
         {
            case ValidatorType.TypeSyncService:
               DoSOAValidate_TypeSyncService(in_ContextService, in_Args);
               break;
            case ValidatorType.TypeService:
               DoSOAValidate_TypeService(in_ContextService, in_Args);
               break;
            case ValidatorType.TypeFacade:
               DoSOAValidate_TypeFacade(in_ContextService, in_Args);
               break;
            case ValidatorType.Context:
               DoSOAValidate_ContexteService(in_ContextService, in_Args);
               break;
         }
      }
   }
}
