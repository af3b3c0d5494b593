using System;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Classe de base qui applique des règles de validation explicites
   /// à une ou plusieurs propriétés d'un objet de type ITCBaseFacadeService.
   /// </summary>
   [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
   public abstract class AbstractFacadeServiceValidator : AbstractValidator
   {
      /// <summary>
      /// Ties every subclass to the facade stage. AllowMultiple is false here, so a class carries
      /// at most one validator of this kind, while the base allows several.
      /// </summary>
      public override ValidatorType TargetDefinition
      {
         get { return ValidatorType.TypeFacade; }
      }

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      protected AbstractFacadeServiceValidator():base()
      {}

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      /// <param name="in_TypeException">Type de l'erreur à utilisée.</param>
      protected AbstractFacadeServiceValidator(Type in_TypeException) : base(in_TypeException)
      {
      }
   }
}
