#region Using directives

using System;

using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Module;
using IxdeNia.Sys.Interfaces;

#endregion Using directives

namespace IxdeNia.Sys.ClassRegistery {

    /// <summary>
    /// Interface/Contrat définissant une classe registée.
    /// </summary>
    public interface IITCInfosClass : IITCIdInstance<string, IITCInfosClass> {
    
        #region Propriétées

        /// <summary>
        /// Description de la classe
        /// </summary>
        String Description { get; }

        /// <summary>
        /// Obtient les informations sur le module définissant la classe
        /// </summary>
        IITCInfosModule InfosModule { get; }

        /// <summary>
        /// Pour obtenir les information d’instance d’une classe globalement enregistrée
        /// </summary>
        bool IsGlobalRefClass { get; }

        /// <summary>
        /// Obtient la référence qui identifie cette classe. L’identifiant unique de la classe décrite, il ne peux pas y avoir deux
        /// informations représenté la même classe (NameRef).
        /// </summary>
        String NameRef { get; }

        /// <summary>
        /// Texte
        /// </summary>
        String Text { get; }

        /// <summary>
        /// Retourne le Type de la classe
        /// </summary>
        Type TypeClass { get; }

        #endregion

        #region Methodes

        /// <summary>
        /// Creates an instance of the type in TypeClass; the overloads differ only in whether a
        /// constructor argument is passed and whether the result is cast.
        /// </summary>
        object NewInstance();

        /// <summary>
        /// The single argument is handed to the creation of the instance; pass null when the class
        /// expects no parameter.
        /// </summary>
        object NewInstance(object obj);

        /// <summary>
        /// Generic form of NewInstance; T must be a type the registered class can be cast to,
        /// otherwise the cast fails at the caller.
        /// </summary>
        T NewInstance<T>();

        /// <summary>
        /// Same as the generic form above, with one parameter forwarded to the new instance.
        /// </summary>
        T NewInstance<T>(object param);

        #endregion Methodes
    }

    /// <summary>
    /// Interface de validation pour l’enregistrement d’une classe au système.
    /// </summary>
    public interface IITCValidatorTypeRegister : IITCObject {
        
        #region Methodes

        /// <summary>
        /// Vérifie que le type passé en référence correspond à celui stoqué.
        /// </summary>
        /// <param name="type"></param>
        void CheckType(Type type);

        #endregion
    }
}
