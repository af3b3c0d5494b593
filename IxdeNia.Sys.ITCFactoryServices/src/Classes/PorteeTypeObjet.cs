using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// It Allow to specifie controls for the 
    /// </summary>

    /// <remarks>
    /// All visibilies types that are not to be generated with this validator has the behavior such as E Parameter was to be E empty value.<br/>
    /// If you want to control these combinations, you can use an other validator.
    /// properties are composed of a set method and of read method associated to a field.
    /// </remarks>
    /// <seealso cref="GeneratorFacadeServiceProperty"/>
    /// <seealso cref="BaseValidator(Type, Type, ValidatorType)"/>
    [Flags]
    public enum PorteeTypeObjet
    {
        /// <summary>
        /// public
        /// </summary>		
        Public = 1,

        /// <summary>
        /// The values follow no single pattern of powers of two, yet each is still a separate bit,
        /// so they combine.
        /// </summary>
        IsNestedAssembly = 8,
        IsNestedFamANDAssem = 32,
        IsNestedFamily = 128,
        IsNestedFamORAssem = 256,
        IsNestedPrivate = 1024,
        IsNestedPublic = 2048,
        IsNotPublic = 4096,

        /// <summary>
        /// Méthodes autorisées pour les Services.
        /// </summary>
        Service_SOA = IsNestedAssembly | IsNestedFamANDAssem | IsNestedPrivate | IsNotPublic,

        /// <summary>
        /// Public and non-public are both allowed, so only nesting decides whether a facade is
        /// accepted.
        /// </summary>
        FacadeService_SOA = Public | IsNotPublic,
        /// <summary>
        /// Includes every scope bit listed above.
        /// </summary>
        All =
            Public |
            IsNotPublic |
            IsNestedAssembly |
            IsNestedFamANDAssem |
            IsNestedFamily |
            IsNestedFamORAssem |
            IsNestedPrivate |
            IsNestedPublic
    }
}
