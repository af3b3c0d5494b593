/*
 * Supplies the inherited resource member-name entity with this assembly's SR resource manager
 * through a property override.
 */
using Ox.CommonApplicationServices.Resources;
using Ox.Sys.OxServices.Entity;
using System.Resources;

namespace Ox.CommonApplicationServices
{
    internal sealed class ResourceMemberNameEntity : AbstractResourceMemberNameEntity
    {
        protected override ResourceManager Resource => SR.ResourceManager;
    }
}
