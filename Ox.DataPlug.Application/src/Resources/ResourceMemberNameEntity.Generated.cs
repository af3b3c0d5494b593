using Ox.Sys.OxServices.Entity;

namespace Ox.DataPlug.Application.Resources
{
    /// <summary>
    /// Exposes the SR resource manager to the base resource-name lookup.
    /// </summary>
    internal sealed class ResourceMemberNameEntity
        : AbstractResourceMemberNameEntity
    {
        protected override System.Resources.ResourceManager Resource { get { return SR.ResourceManager; } }
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ResourceMemberNameEntity"/>
        /// </summary>
        public ResourceMemberNameEntity()
            : base()
        { }
        #endregion

    }
}
