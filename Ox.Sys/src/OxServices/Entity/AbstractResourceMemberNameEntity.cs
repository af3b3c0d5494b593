/*
 * Member-name provider that looks up the GetIdentif key in a ResourceManager supplied by the
 * subclass, and falls back to the member's own name when no resource string is found.
 */
using System.Resources;

namespace Ox.Sys.OxServices.Entity
{
    public abstract class AbstractResourceMemberNameEntity : AbstractProviderMemberNameEntity
    {
        public sealed override string GetName(IDescriptionEntity descriptionEntity, IDescriptionMemberEntity descriptionMember)
        {
            string key = GetIdentif(descriptionEntity, descriptionMember);
            return Resource.GetString(key) ?? descriptionMember.Infos.Name;
        }

        protected abstract ResourceManager Resource { get; }
    }
}
