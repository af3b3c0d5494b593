using System.Collections.Generic;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Classe représentant les propriété de type d'un Entité Valnetia de manière enveloppé
    /// Objectif est de Eviter les calculs comme la sérialisation, la recherche de propriété, le
    /// décodage de la classe en verssion XML
    /// </summary>
    public interface IDescriptionEntity : IDescriptionType, IEnumerable<IDescriptionMemberEntity>
    {
        /// <summary>
        /// Lists the described members; the same set is reached through the IEnumerable it
        /// inherits.
        /// </summary>
        IList<IDescriptionMemberEntity> Members { get; }

    }
}
