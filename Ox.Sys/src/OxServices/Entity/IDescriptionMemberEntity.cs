using System;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// 
    /// Classe représentant une propriété d'un entyté Valnetia de manière enveloppée.
    /// Objectif de la classe est d'éviter de refaire des calculs trop long comme la recherche de proriété,
    /// la recherche de converter sur une prorité, le décodage de la classe, etc...
    /// Plus pratique en terme de Code
    /// </summary>
    public interface IDescriptionMemberEntity : IDescriptionMember, IEquatable<String>
    {
        /// <summary>
        /// Display and behaviour options attached to this member.
        /// </summary>
        IOxMemberOptions Options { get; }
        /// <summary>
        /// Type description of the member's value, separate from DeclaringDescriptionType, which is
        /// the owner.
        /// </summary>
        IDescriptionType DescriptionType { get; }
    }
}
