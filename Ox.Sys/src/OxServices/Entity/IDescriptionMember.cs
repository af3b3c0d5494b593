/*
 * Reflection description of a member. It holds the declaring description, member kind, MemberInfo,
 * converter, property infos and validator, with CanConvert and CanValidate flags. Validate checks
 * the member against an instance and returns an IResult, and the member can be compared with a
 * string.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Classe représentant la description d'une propriété
    /// </summary>
    public interface IDescriptionMember : IDisposable, IEquatable<String>
    {
        IDescriptionType DeclaringDescriptionType { get; }
        DescriptionMemberType MemberType { get; }
        MemberInfo MemberInfos { get; }
        TypeConverter Converter { get; }
        Boolean CanConvert { get; }
        IServicePropertyInfos Infos { get; }
        IServiceValidator Validator { get; }
        Boolean CanValidate { get; }
        IResult Validate(Object instance);
    }
}
