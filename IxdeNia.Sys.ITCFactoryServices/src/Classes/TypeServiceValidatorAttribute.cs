using System;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Classe qui valide le type de la façade du service.
   /// </summary>
   [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
   public sealed class TypeServiceValidatorAttribute: AbstractTypeValidator
   {
      /// <summary>
      /// AllowMultiple is true here, so several required types can be stacked, and each attribute
      /// checks one of them.
      /// </summary>
      public override ValidatorType TargetDefinition
      {
         get { return ValidatorType.TypeService; }
      }

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      /// <param name="in_TypeValide">Type que do3t référencer ou implémanter le service.</param>
      public TypeServiceValidatorAttribute(Type in_TypeValide)
         : base(in_TypeValide, typeof(InvalideTypeServiceException), DeclarationTypeObjet.Classe)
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
         // The reference-type match runs before the declaration kinds. Only Classe is allowed, so
         // an abstract, generic or interface service fails.
         CheckType(in_Args, in_ValidatorType);

         DoCheckAutorisation(in_ContextService, in_Args, in_Args.TypeService);
      }

      /// <summary>
      /// Vérifie si le type du service respecte les règles.
      /// </summary>
      /// <param name="in_Args">Argument de validation.</param>
      /// <param name="in_ValidatorType">Type du service.</param>
      private void CheckType(IArgsValidator in_Args, ValidatorType in_ValidatorType)
      {

         // A null type means only the declaration kinds are checked.
         if (TypeValide != null)
         {
            if (TypeValide.IsInterface)
            {
               // The interface is matched by its full name.
               if (!ClassUtils.CheckInterface(in_Args.TypeService, TypeValide.FullName, false))
               {
                  throw ThrowException(
                     STRUtils.Format("Le service {0} du type {1} n'implémente pas l'interface {2} .",
                        in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName,
                              TypeValide.FullName));
               }
            }
            else //Classe
            {
               // Same argument order as the Exception check: the expected base type first, then
               // the service type.
               if (!ClassUtils.ClassIs(TypeValide, in_Args.TypeService))
               {
                  throw ThrowException(
                     STRUtils.Format(
                        "Le service {0} du type {1} de dérive pas de l'interface {2} .",
                        in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName,
                              TypeValide.FullName));
               }
            }
         }
      }
   }
}
