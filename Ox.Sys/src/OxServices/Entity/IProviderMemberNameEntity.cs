/*
 * Produces a name for a member within an entity description.
 */
using System;

namespace Ox.Sys.OxServices.Entity
{
    public interface IProviderMemberNameEntity
    {
        String GetName(IDescriptionEntity descriptionEntity, IDescriptionMemberEntity descriptionMember);
    }
}
