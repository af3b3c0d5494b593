using System;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Classe validant le type du synchroniseur de service.
   /// </summary>
   public sealed class TypeSyncServiceValidatorAttribute: AbstractTypeValidator
   {
      /// <summary>
      /// Declares the sync-service stage, with Classe as the only allowed declaration and no
      /// reference type.
      /// </summary>
      public override ValidatorType TargetDefinition
      {
         get { return ValidatorType.TypeSyncService; }
      }

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      public TypeSyncServiceValidatorAttribute()
         : base(null, typeof(InvalideTypeSyncServiceException), DeclarationTypeObjet.Classe)
      {
      }

      /// <summary>
      /// Valide l'objet.
      /// </summary>
      /// <param name="in_ContextService">Service en cour de validation.</param>
      /// <param name="in_Args">Supplément d'information sur l'objet à valider.</param>
      /// <param name="in_ValidatorType">Type de l'élément à valider.</param>
      public override void Validate(object in_ContextService,
         IArgsValidator in_Args, ValidatorType in_ValidatorType)
      {
      }
   }
}
