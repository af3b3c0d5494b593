/*
 * Alternative names for one entity member. It offers add, clear and contains operations, plus
 * equality checks against a member description, property infos or another alias set, some of them
 * for one given alias.
 */
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    public interface IDescriptionMemberEntityAlias
    {
        string FieldName { get; }
        string IdentifName { get; }
        string[] Alias { get; }
        void Add(string alias);
        void AddRange(string[] values);
        void Clear();
        bool Contains(string alias);
        bool Equals(IDescriptionMemberEntity memberEntity, string alias);
        bool Equals(IDescriptionMemberEntity other);
        bool Equals(IServicePropertyInfos other);
        bool Equals(IServicePropertyInfos propertyInfo, string alias);
        bool Equals(IDescriptionMemberEntityAlias other);
    }
}
