using System;
using System.Reflection;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Classe de base qui applique des règles de validation explicites
   /// à une ou plusieurs propriétés d'un objet.
   /// </summary>
   [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
   public abstract class AbstractValidator: ITCBaseAttribute
   {
      /// <summary>
      /// Déclare l'objet visé par la validation.
      /// </summary>
      public abstract ValidatorType TargetDefinition { get; }

      /// <summary>
      /// Type de l'erreur à lever.
      /// </summary>
      private Type typeException;

      /// <summary>
      /// Valide l'objet.
      /// </summary>
      /// <param name="in_ContextService">Service en cour de validation.</param>
      /// <param name="in_Args">
      /// Supplément d'information sur l'objet à valider
      /// de valider.</param>
      /// <param name="in_ValidatorType">Type de l'élément à valider.</param>
      public abstract void Validate(object in_ContextService,
         IArgsValidator in_Args, ValidatorType in_ValidatorType);

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      protected AbstractValidator():base()
      {
         // Writes the field directly rather than going through the setter, so ValidatorException
         // is the default error type without being checked.
         typeException = typeof(ValidatorException);
      }

      /// <summary>
      /// Constructeur de la classe.
      /// </summary> 
      /// <param name="in_TypeException">Type de l'erreur à utilisée.</param>
      protected AbstractValidator(Type in_TypeException)
         : base()
      {
         // Goes through the setter, so a null or non-Exception type fails as soon as the attribute
         // is constructed by reflection.
         TypeException = in_TypeException;
      }

      /// <summary>
      /// Obtient ou initialise les options du constructeur de l'erreur.
      /// </summary>
      protected virtual BindingFlags OptionsConstructeur
      {
         // Binding flags used when the error is built by reflection. Subclasses override this to
         // reach other constructors of the error type.
         get { return BindingFlags.Public | BindingFlags.IgnoreCase; }
      }

      /// <summary>
      /// Obtient ou initialise le type de l'erreur à lever.
      /// </summary>
      /// <exception cref="ValidatorTypeErreurNullException">
      /// Si la valeur affectée est null.
      /// </exception>
      /// <exception cref="ValidatorInvalideTypeErreurException">
      /// Si la valeur affectée n'est pas un type Exception.
      /// </exception>
      public Type TypeException
      {
         get { return typeException; }
         set
         {
            if (value == null)
            {
               throw new ValidatorTypeErreurNullException(
                  "Impossible d'affecter une valeur null aux type de l'erreur!");
            }
            else
            {
               // Assigning the type already held skips the Exception check.
               if (typeException != value)
               {
                  if (ClassUtils.ClassIs(typeof(Exception), value))
                  {
                     typeException = value;
                  }
                  else
                  {
                     throw new ValidatorInvalideTypeErreurException(
                        "Le type de l'erreur n'est pas valide!");
                  }
               }
            }
         }
      }

      /// <summary>
      /// Lève une erreur.
      /// </summary>
      /// <param name="in_Message">Message de l'erreur.</param>
      /// <param name="in_TypeErreur">Type de l'erreur à lever.</param>
      /// <returns>L' erreur.</returns>
      protected Exception ThrowException(string in_Message, Type in_TypeErreur)
      {
         // Only this overload checks the given type. The other overload relies on the setter
         // having checked TypeException.
         CheckTypeException(in_TypeErreur);
         return InnerThrowException(in_Message, in_TypeErreur);
      }

      /// <summary>
      /// Lève une erreur.
      /// </summary>
      /// <param name="in_Message">Message de l'erreur.</param>
      /// <returns>L' erreur.</returns>
      protected Exception ThrowException(string in_Message)
      {
         return InnerThrowException(in_Message, TypeException);
      }

      /// <summary>
      /// Despite the name, nothing is thrown here, so callers must throw the returned exception
      /// themselves. The error type needs a constructor that takes a single string message.
      /// </summary>
      private Exception InnerThrowException(string in_Message, Type in_TypeErreur)
      {
         return (Exception)ClassUtils.NewInstance(in_TypeErreur,
            new object[] { in_Message }, OptionsConstructeur);
      }

      private void CheckTypeException(Type in_TypeErreur)
      {
         if (in_TypeErreur == null)
         {
            throw new ValidatorTypeErreurNullException(
              "Impossible d'affecter une valeur null aux type de l'erreur!");
         }

         if (!ClassUtils.ClassIs(typeof(Exception), in_TypeErreur))
         {
            throw new ValidatorInvalideTypeErreurException(
               "Le type de l'erreur n'est pas valide!");
         }
      }
   }
}
