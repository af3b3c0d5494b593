using System;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Classe de base qui applique des règles de validation explicites
   /// sur un type d'objet.
   /// </summary>
   public abstract class AbstractTypeValidator : AbstractValidator
   {
      private Type typeValide;
      private DeclarationTypeObjet declarationAutorisee;

      /// <summary>
      /// Obtient le type à valider.
      /// </summary>
      public Type TypeValide
      {
         get { return typeValide; }
      }

      /// <summary>
      /// Obtient ou initialise la déclaration autorisée.
      /// </summary>
      public DeclarationTypeObjet DeclarationAutorisee
      {
         get { return declarationAutorisee; }
         set { declarationAutorisee = value; }
      }

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      /// <param name="in_TypeValide">Type valide à vérifier.</param>
      /// <param name="in_TypeException">Type de l'erreur à utilisée.</param>
      /// <param name="in_DeclarationAutorisee">Déclaration autorisée pour le contrôle.</param>
      /// <exception cref="TypeServiceValidatorInvalideTypeException">
      /// Si le type à valider n'est ni une classe, ni une interface.</exception>
      protected AbstractTypeValidator(Type in_TypeValide, Type in_TypeException,
         DeclarationTypeObjet in_DeclarationAutorisee): base(in_TypeException)
      {
         declarationAutorisee = in_DeclarationAutorisee;
         // A null type is accepted and means there is no reference type to match. A type that is
         // neither a class nor an interface, such as a struct or an enum, is refused when the
         // attribute is constructed.
         if (in_TypeValide == null || in_TypeValide.IsClass || in_TypeValide.IsInterface)
         {
            this.typeValide = in_TypeValide;
         }
         else
         {
            throw new TypeServiceValidatorInvalideTypeException(
               "Le type valide à vérifier doit être une classe ou une interface.");
         }
      }

      /// <summary>
      /// Renvoi le message formaté.
      /// </summary>
      /// <param name="in_Args">Arguments validateur.</param>
      /// <param name="in_TypeAValider">Type en cour de validation.</param>
      /// <param name="in_TypeDeclarationClasse">Type de déclaration.</param>
      /// <returns></returns>
      private string GetMessageErreur(IArgsValidator in_Args, Type in_TypeAValider,
         string in_TypeDeclarationClasse)
      {
         string message;
         // The message names the facade, the service or, failing both, the sync service, found by
         // comparing the checked type with the argument types.
         if (in_Args.TypeFacade == in_TypeAValider)
         {
            message = "La façade du service {0}-->{1} n'autorise pas les classes du type {2}";
         }
         else if (in_Args.TypeService == in_TypeAValider)
         {
            message = "Le service {0}-->{1} n'autorise pas les classes du type {2}";
         }
         else
         {
            message = "Le service de synchronisation du service {0}-->{1} n'autorise pas les classes du type {2}";
         }

         return STRUtils.Format(message,
            in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName, in_TypeDeclarationClasse);
      }

      /// <summary>
      /// Renvoi vrai si le type de déclaration est autorisé.
      /// </summary>
      /// <param name="in_DeclarationTypeObjet">Type de déclaration.</param>
      /// <param name="in_DeclarationTypeObjetValue">Déclaration autorisée.</param>
      /// <returns>Vrai si le type de déclaration est autorisé.</returns>
      protected bool Autorise_DeclarationType(DeclarationTypeObjet in_DeclarationTypeObjet,
         DeclarationTypeObjet in_DeclarationTypeObjetValue)
      {
         // Returns true only when every bit of the checked kind is in the allowed set. For
         // example, kind Classe with allowed Classe|Interface passes, but with Interface alone it
         // fails.
         return (in_DeclarationTypeObjet & in_DeclarationTypeObjetValue) == (in_DeclarationTypeObjet);
      }

      /// <summary>
      /// Vérifie si les déclarations autorisées sont respectées.
      /// </summary>
      /// <param name="in_Contexte">Contexte d'exécution courant.</param>
      /// <param name="in_Args">Arguments validateur.</param>
      /// <param name="in_TypeAValider">Type en cours de validation.</param>
      protected void DoCheckAutorisation(object in_Contexte, IArgsValidator in_Args, Type in_TypeAValider)
      {
         // These tests are not exclusive. An abstract generic class needs Generique, Classe and
         // Abstract all allowed, and the first one missing decides the error.
         if (in_TypeAValider.IsGenericType)
         {
            if (!Autorise_DeclarationType(DeclarationTypeObjet.Generique, DeclarationAutorisee))
            {
               throw ThrowException(GetMessageErreur(in_Args, in_TypeAValider,
                  DeclarationTypeObjet.Generique.ToString()));
            }
         }

         if (in_TypeAValider.IsClass)
         {
            if (!Autorise_DeclarationType(DeclarationTypeObjet.Classe, DeclarationAutorisee))
            {
               throw ThrowException(GetMessageErreur(in_Args, in_TypeAValider,
                  DeclarationTypeObjet.Classe.ToString()));
            }
         }

         if (in_TypeAValider.IsInterface)
         {
            if (!Autorise_DeclarationType(DeclarationTypeObjet.Interface, DeclarationAutorisee))
            {
               throw ThrowException(GetMessageErreur(in_Args, in_TypeAValider,
                  DeclarationTypeObjet.Interface.ToString()));
            }
         }

         // Interfaces also report IsAbstract, so allowing Interface without Abstract still rejects
         // every interface.
         if (in_TypeAValider.IsAbstract)
         {
            if (!Autorise_DeclarationType(DeclarationTypeObjet.Abstract, DeclarationAutorisee))
            {
               throw ThrowException(GetMessageErreur(in_Args, in_TypeAValider,
                  DeclarationTypeObjet.Abstract.ToString()));
            }
         }

         // Delegate types are classes too, so they also need Classe to be allowed.
         if (ClassUtils.ClassIs(typeof(Delegate), in_TypeAValider))
         {
            if (!Autorise_DeclarationType(DeclarationTypeObjet.Delegate, DeclarationAutorisee))
            {
               throw ThrowException(GetMessageErreur(in_Args, in_TypeAValider,
                  DeclarationTypeObjet.Delegate.ToString()));
            }
         }

         // Enums are value types as well, so they also need Struct.
         if (in_TypeAValider.IsValueType)
         {
            if (!Autorise_DeclarationType(DeclarationTypeObjet.Struct, DeclarationAutorisee))
            {
               throw ThrowException(GetMessageErreur(in_Args, in_TypeAValider,
                  DeclarationTypeObjet.Struct.ToString()));
            }
         }
      }
   }
}
