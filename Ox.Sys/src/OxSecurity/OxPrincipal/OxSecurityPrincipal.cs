using System.Security.Permissions;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxSecurity.OxPrincipal
{
    /// <summary>
    /// Define the identity for ox environment context.
    /// </summary>
    public static class OxSecurityPrincipal
    {
        /// <summary>
        /// A single principal per application domain; every static member here forwards to it.
        /// </summary>
        private static _OxPrincipal _Principal = init();

        public static event OxIdentityChangedHandler BeforeIdentityChanged
        {
            add { _Principal.BeforeIdentityChanged += value; }
            remove { _Principal.BeforeIdentityChanged -= value; }
        }

        public static event OxIdentityChangedHandler CheckDataPlugModeChanged
        {
            add { _Principal.CheckDataPlugModeChanged += value; }
            remove { _Principal.CheckDataPlugModeChanged -= value; }
        }
        
        public static event OxIdentityChangedHandler IdentityChanged
        {
            add { _Principal.IdentityChanged += value; }
            remove { _Principal.IdentityChanged -= value; }
        }

        public static event OxIdentityChangedHandler AIdentityChanged
        {
            add { _Principal.AsyncIdentityChanged += value; }
            remove { _Principal.AsyncIdentityChanged -= value; }
        }

        /// <summary>
        /// Indicate if is a cross appdomain.
        /// </summary>
        public static bool IsCrossAppDomain { get { return _Principal.IsCrossAppDomain; } }

        /// <summary>
        /// Indicate if is a async operation
        /// belong to another appdomain that the current instance
        /// </summary>
        public static bool IsAsyncOperation { get { return _Principal.IsAsyncOperation; } }

        /// <summary>
        /// Disconnect the principal of the current context.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        internal static void Disconnect()
        {
            _Principal.Disconnect();
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
        private static _OxPrincipal init()
        {
           return new _OxPrincipal();
        }

        /// <summary>
        /// Get the identity for the current context.
        /// </summary>
        public static IOxPrincipal Principal
        {
            get { return _Principal; }
        }

        /// <summary>
        /// Set the identity context for the current thread.
        /// </summary>
        /// <param name="identity">the identity for the current context.</param>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public static void SetIdentity(IWSIdentity identity)
        {
            _Principal.SetIdentity(identity);
        }

        /// <summary>
        /// add the identity to change the current environnement for cross application Domain 
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
        public static IWSIdentityCrossDomain WSIdentityCrossDomain(IWSIdentity identity)
        {
            // An identity that is already cross-domain is returned as it is, so it is never
            // wrapped twice.
            if (identity is IWSIdentityCrossDomain)
                return (IWSIdentityCrossDomain)identity;
            return new WSIdentityCrossDomain(identity);
        }
    }
}
