/*
 * Wraps another identity, forwarding most properties to it.
 * OxSecurityPrincipal.WSIdentityCrossDomain returns an identity unchanged when it already is an
 * IWSIdentityCrossDomain, and otherwise wraps it in this class. Email is the one value not
 * forwarded and always returns null. The wrapper keeps its own data-context slot, separate from
 * the wrapped identity's slot. It refuses a context that is a remote proxy, and frees and clears
 * its context on dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;

using IxdeNia.Sys;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCRemoting;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.Network;

namespace Ox.Sys.OxSecurity.OxPrincipal
{
    /// <summary>
    /// represente an indentity for cross appdomain context
    /// </summary>
    [TypeConverter(typeof(ITCDisplayValueExpandableConverter))]
    [ITCDisplayValueExpandableObjectConverter("IWSIdentityCrossDomain")]
    [Serializable]
    [DebuggerDisplay("AccountId = {AccountId}")]
    sealed class WSIdentityCrossDomain : ITCMarshalByRefObject, IWSIdentityCrossDomain, IWSIdentityContext
    {
        /// <summary>
        /// Never null after construction, so every forwarding property can dereference it.
        /// </summary>
        private readonly IWSIdentity _identity;
        /// <summary>
        /// Filled by the WSIdentityHelper factory overloads through IWSIdentityContext, apart from
        /// any context the wrapped identity holds.
        /// </summary>
        private IWSDataContext _Context;

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected override void ExpliciteDispose()
        {
            try
            {
                // FreeAndNull takes the field by reference, so the field is cleared as well as
                // freed. The finally block makes base disposal run even if freeing fails.
                ClassUtils.FreeAndNull(ref _Context);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public WSIdentityCrossDomain(IWSIdentity identity) 
        {
           if (identity == null) throw new OxArgumentNullException("identity");
            _identity= identity;
        }

       public string SiteName
       {
          get { return _identity.SiteName; }
       }

       public string Token
       {
          [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
          get 
          {
             return _identity.Token; 
          }
       }

       public int InstanceID
       {
          [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)] get { return _identity.InstanceID; }
          // Writes through to the wrapped identity, so the change is visible to every holder of
          // that identity.
          [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)] set { _identity.InstanceID = value; }
       }

       public AuthenticationStatusCode Status
       {
          get { return _identity.Status; }
       }

       public int AccountId
       {
          get { return _identity.AccountId; }
       }

       public int LangId
       {
          get { return _identity.LangId; }
       }

       public string IsoLang
       {
          get { return _identity.IsoLang; }
       }

       public string CountryISOCode
       {
          get { return _identity.CountryISOCode; }
       }

       public string Email
       {
          // Returns null instead of forwarding, so the address is not exposed through the wrapper.
          get { return null; }
       }

        public bool IsAdmin
        {
          get { return _identity.IsAdmin; }
        }

       public bool IsOpenEntreprise
       {
          get { return _identity.IsOpenEntreprise; }
       }

       public bool IsCrossDomain
       {
          // True when the wrapped identity is itself a remoting proxy.
          get { return ITCRemotingServicesHelper.IsProxy(_identity); }
       }

       #region IWSIdentityContext

       IWSDataContext IWSIdentityContext.Context
       {
           get
           {
               return _Context;
           }
           [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
           set
           {
              // Proxies are rejected so that the stored context is always a local object.
              if (ITCRemotingServicesHelper.IsProxy(value))
                  throw new OxSecurityException("remote Context");
               _Context = value;
           }
       }

       #endregion

       public int CurrencyCode
       {
           get { return _identity.CurrencyCode; }
       }

     
       public string SecurityKey
       {
          get { return _identity.SecurityKey; }
       }
    }
}
