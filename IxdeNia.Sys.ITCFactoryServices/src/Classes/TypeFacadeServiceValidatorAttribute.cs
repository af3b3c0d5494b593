using System;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Classe qui valide le type de la façade du service.
   /// </summary>
   public sealed class TypeFacadeServiceValidatorAttribute: AbstractTypeValidator
   {
      /// <summary>
      /// Declares the facade stage, with Interface as the only allowed declaration and no reference
      /// type.
      /// </summary>
      public override ValidatorType TargetDefinition
      {
         get { return ValidatorType.TypeFacade; }
      }

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      public TypeFacadeServiceValidatorAttribute(): 
         base(null, typeof(InvalideTypeFacadeServiceException), DeclarationTypeObjet.Interface)
      {
      }

      /// <summary>
      /// Valide l'objet.
      /// </summary>
      /// <param name="in_ContextService">Service en cour de validation.</param>
      /// <param name="in_Args">Supplément d'information sur l'objet à valider.</param>
      /// <param name="in_ValidatorType">Type de l'élément à valider.</param>
      public override void Validate(object in_ContextService, IArgsValidator in_Args,
         ValidatorType in_ValidatorType)
      {
      }
   }
}
