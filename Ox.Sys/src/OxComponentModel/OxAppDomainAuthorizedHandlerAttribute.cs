/*
 * Assembly-level attribute, at most one per assembly and not inherited, carrying a single
 * Authorized flag fixed at construction and exposed read-only.
 */
using System;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
    public sealed class OxAppDomainAuthorizedHandlerAttribute : OxBaseAttribute
    {
        private readonly bool authorized;

        public bool Authorized
        {
            get { return authorized; }
        }

        public OxAppDomainAuthorizedHandlerAttribute(bool authorized)
        {
            this.authorized = authorized;
        }
    }
}
