using System;
using System.ComponentModel;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Classe représentant les propriété de type d'un Entité Valnetia de manière enveloppé
    /// Objectif est de Eviter les calculs comme la sérialisation, la recherche de propriété, le
    /// décodage de la classe en verssion XML
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface IDescriptionType : IDescriptionMember
    {
        Type TypeOf { get; }
        /// <summary>
        /// Underlying types unwrap wrappers such as Nullable; the Element members apply only when
        /// IsArray is true.
        /// </summary>
        Type UnderlyingType { get; }
        Boolean IsStandardType { get; }
        Boolean IsEntity { get; }
        Version Vers { get; }
        Boolean IsArray { get; }
        Type ElementType { get; }
        /// <summary>
        /// Description of the array element type; meaningful only when IsArray is true.
        /// </summary>
        IDescriptionType ElementDescriptionType { get; }
        Type UnderlyingElementType { get; }
    }
}
