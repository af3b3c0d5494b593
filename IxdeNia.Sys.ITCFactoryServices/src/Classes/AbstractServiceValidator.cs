using System;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Classe de base qui applique des règles de validation explicites
   /// à une ou plusieurs propriétés d'un objet de type ITCBaseService.
   /// </summary>
   [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
   public abstract class AbstractServiceValidator : AbstractValidator
   {
      /// <summary>
      /// Ties every subclass to the service stage. AllowMultiple is false here, unlike the base, so
      /// a class carries at most one such validator.
      /// </summary>
      public override ValidatorType TargetDefinition
      {
         get { return ValidatorType.TypeService; }
      }

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      protected AbstractServiceValidator(): base()
      {}

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      /// <param name="in_TypeException">Type de l'erreur à utilisée.</param>
      protected AbstractServiceValidator(Type in_TypeException): base(in_TypeException)
      {
      }
   }
}
