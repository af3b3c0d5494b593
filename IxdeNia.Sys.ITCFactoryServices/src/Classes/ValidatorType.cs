using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Cette enumeration permet de réaliser les operations sur le bitmask concernant les validations
    /// </summary>
    /// <seealso cref="BaseValidator(Type, Type, ValidatorType)"/>
    [Flags]
    public enum ValidatorType
    {
        /// <summary>
        /// Permet de désigner le type d'un service  qui peut synchroniser le autre
        /// </summary>
        TypeSyncService = 1 << 10,
        /// <summary>
        /// Permet de désigner un contexte de validation
        /// </summary>
        Context = 1 << 0,
        /// <summary>
        /// Permet de désigner le type du service original
        /// </summary>
        TypeService = 1 << 1,
        /// <summary>
        /// Permet de désigner la classe Facade
        /// </summary>
        TypeFacade = 1 << 7,
        /// <summary>
        /// Le type  de l'arguement
        /// </summary>
        Type = TypeService | TypeFacade | Context | TypeSyncService,
    }
}
