using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using System.Xml.Serialization;

using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.Network;
using Ox.Sys.OxServices;

namespace Ox.Sys.OxSecurity
{
   /// <summary>
   /// represent an identity via the presence layer 
   /// </summary>
   /// <remarks></remarks>
   [TypeConverter(typeof(ExpandableObjectConverter))]
   [DebuggerDisplay("AccountId = {AccountId}; Status = {Status}")]
   public abstract class AbstractWSIdentity : OxObject, IWSIdentity, IWSIdentityContext
    {
       #region IWSIdentityContext

       /// <summary>
       /// Marked NonSerialized, so a serialized copy of the identity carries no context and starts
       /// with an empty slot.
       /// </summary>
       [NonSerialized]
       private IWSDataContext context;

       /// <summary>
       /// Explicit implementation keeps the slot off the public surface, so it can only be reached
       /// through a cast to IWSIdentityContext, which is how WSIdentityHelper reads and fills it.
       /// </summary>
       IWSDataContext IWSIdentityContext.Context
       {
           get { return context; }
           set { context = value; }
       }

       #endregion

       #region IIdentity

       public abstract string SiteName { get; }

       public abstract string Token { [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)] get; }

       public abstract int InstanceID { get; set; }

       public abstract AuthenticationStatusCode Status { get; }

       /// <summary>
       /// The setter is protected, so only derived identities can change the account id.
       /// </summary>
       public abstract int AccountId { get; protected set; }

       public abstract int LangId { get; }

       public abstract string IsoLang { get; }

       public abstract string CountryISOCode { get; }

       public abstract string Email { get; }

       public abstract bool IsAdmin { get; }

       public abstract int CurrencyCode { get; }

       public abstract bool IsOpenEntreprise { get; }

       public abstract string SecurityKey { get; }

      #endregion
            
       /// <summary>
       /// default contructor.
       /// </summary>
       /// <remarks></remarks>
       protected AbstractWSIdentity()
       {
       }

        /// <summary>
        /// The context is freed before base disposal, and the finally block makes base disposal run
        /// even when freeing the context throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeObject(context);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

    }

    public static class WSIdentityHelper
    {
        /// <summary>
        /// the unknow web identity
        /// </summary>
        private static IWSIdentity _NotAuthorizedWSIdentity = new InnerNotAuthorizedWSIdentity();

        /// <summary>
        /// Returns one process-wide instance, so every caller shares its InstanceID and AppId
        /// values, and a write by one caller is seen by all.
        /// </summary>
        public static IWSIdentity NotAuthorizedWSIdentity
        {
            get { return _NotAuthorizedWSIdentity; }
        }

        /// <summary>
        /// Each call builds a new status that wraps the shared not-authorized identity with code
        /// 503 and the given details and error.
        /// </summary>
        public static IAuthenticationStatus NotAuthorizedAuthenticationStatus(string errorDetails, Exception error)
        {
            return new InnerNotAuthorizedAuthenticationStatus(errorDetails, error);
        }

        #region guest dataContext methods.

        /// <summary>
        /// <c>DEVELOPER:</c> This method is only for developer usage, don't use it yourself.
        /// Gets a data context for using data in a given environment.
        /// </summary>
        /// <param name="identity">The current identity.</param>
        /// <param name="typeofData"></param>
        /// <returns>the data context.</returns>
         public static object GetDataContext(IWSIdentity identity, Type typeofData)
        {
            // Returns null when the identity carries no extended context, because this overload
            // has no factory and never creates one.
            IWSDataContextExtended wxDataContext =  GetWSDataContextExtended(identity);
            if (wxDataContext != null)  return wxDataContext.WSIdentityContextCache.GetDataContext(identity, typeofData);
            return null;
        }

        /// <summary>
        /// <c>DEVELOPER:</c> This method is only for developer usage, don't use it yourself.
        /// Add a data context for using data in a given identity.
        /// </summary>
        public static bool AddDataContext(IWSDataContext dataContext)
        {
            // dataContext.Identity is read straight away, so a null dataContext throws here. The
            // result is false only when that identity has no extended context to add to.
            IWSDataContextExtended wxDataContext = GetWSDataContextExtended(dataContext.Identity);
            if (wxDataContext != null)
            {
                wxDataContext.WSIdentityContextCache.AddDataContext(dataContext);
                return true;}
            return false;
        }

        /// <summary>
        /// <c>DEVELOPER:</c> This method is only for developer usage, don't use it yourself.
        /// Gets a data context for using data in a given environment.
        /// </summary>
        public static T GetDataContext<T>(IWSIdentity identity) where T : class, IWSDataContext
        {
            
            // A null lookup result stays null, but a cached object of another type makes this cast
            // throw InvalidCastException.
            return (T)GetDataContext(identity, typeof(T));
        }
        #endregion

        public static IWSDataContextExtended GetWSDataContextExtended(IWSIdentity identity)
        {
            // The as-cast gives null when the stored context exists but only implements
            // IWSDataContext.
            return GetWSDataContext(identity) as IWSDataContextExtended;
        }

        public static IWSDataContext GetWSDataContext(IWSIdentity identity)
        {
            // Identities that do not implement IWSIdentityContext yield null rather than throwing.
            IWSIdentityContext idc = identity as IWSIdentityContext;
            return idc != null ? idc.Context : null;
        }

        /// <summary>
        /// Refresh the wsDataContextExtended.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public static void RefreshWSDataContext(IWSIdentity identity)
        {
           // Does nothing when the identity has no extended context.
           IWSDataContextExtended context = WSIdentityHelper.GetWSDataContextExtended(identity);
           if (context != null)
           {
              context.Refresh();
           }
        }

        /// <summary>
        /// Looks in the cache first, and only calls the factory on a miss. For example, the first
        /// request for type X creates an X from args and caches it; a second request for X returns
        /// that same object and ignores its args.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        internal static IWSDataContext GetWSDataContext(IWSIdentity identity, Type typeOfWSDataContext, IFactoryWSDataContextExtended factory, params object[] args)
        {
            IWSDataContextExtended wxDataContext = GetWSDataContextExtended(identity, factory);
            if (wxDataContext != null)
            {
                IWSDataContext o = wxDataContext.WSIdentityContextCache.GetDataContext(identity, typeOfWSDataContext);
                if (o == null)
                {
                    // The new context is added to the cache so the next lookup for this identity
                    // and type finds it.
                    o = factory.NewWSDataContext(identity, typeOfWSDataContext, args);
                    wxDataContext.WSIdentityContextCache.AddDataContext(o);
                }
                return o;
            }
            return null;
        }

        /// <summary>
        /// Same cache-first flow as the overload above, without extra constructor arguments for the
        /// factory.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
        internal static IWSDataContext GetWSDataContext(IWSIdentity identity, Type typeOfWSDataContext, IFactoryWSDataContextExtended factory)
        {
            IWSDataContextExtended wxDataContext = GetWSDataContextExtended(identity, factory);
            if (wxDataContext != null)
            {
                IWSDataContext o = wxDataContext.WSIdentityContextCache.GetDataContext(identity, typeOfWSDataContext);
                if (o == null)
                {
                    o = factory.NewWSDataContext(identity, typeOfWSDataContext);
                    wxDataContext.WSIdentityContextCache.AddDataContext(o);
                }
                return o;
            }
            return null;
        }

        /// <summary>
        /// Gets a wsDataContextExtended for using data in a given environment.
        /// </summary>
        /// <param name="identity">The current identity.</param>
        /// <param name="factory"></param>
        /// <returns>the data context.</returns>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
        internal static IWSDataContextExtended GetWSDataContextExtended(IWSIdentity identity, IFactoryWSDataContextExtended factory)
        {
            // Creates the extended context the first time it is asked for, and stores it on the
            // identity so that every later helper call finds it.
            IWSIdentityContext idc = identity as IWSIdentityContext;
            if (idc != null)
            {
                if (idc.Context == null)
                {
                    // The direct cast throws if the factory returned a context that is not
                    // IWSDataContextExtended.
                    idc.Context =factory.NewWSDataContextExtended(identity);
                    return (IWSDataContextExtended)idc.Context;
                }
                else
                {
                    // An existing context that is not extended gives null here. The factory is not
                    // called again, so the callers return null.
                    return idc.Context as IWSDataContextExtended;
                }
            }
            return null;
        }

        #region inner indentities classes

        private sealed class InnerNotAuthorizedWSIdentity : OxObject, IWSIdentity, IWSIdentityApp
        {
            string IWSIdentity.SiteName
            {
                get { return null; }
            }

            string IWSIdentity.Token
            {
                get { return null; }
            }

            int IWSIdentity.InstanceID
            {
                get
                {
                    return _InstanceID;
                }
                set
                {
                    _InstanceID = value;
                }
            }

            AuthenticationStatusCode IWSIdentity.Status
            {
                get { return AuthenticationStatusCode.ServiceUnavailable; }
            }

            int IWSIdentity.AccountId
            {
                get { return -1; }
            }

            int IWSIdentity.LangId
            {
                get { return -1; }
            }

            string IWSIdentity.IsoLang
            {
                get { return null; }
            }

            string IWSIdentity.CountryISOCode
            {
                get { return null; }
            }

            string IWSIdentity.Email
            {
                get { return null; }
            }

            bool IWSIdentity.IsAdmin
            {
                get { return false; }
            }
            
           public bool IsOpenEntreprise
            {
                get { return false; }
            }
         
         string IWSIdentityApp.AppId
         {
             get
             {
                return appId;
             }
             set
             {
                appId = value;
             }
         }

         int IWSIdentity.CurrencyCode
         {
             get { return -1; }
         }

         string IWSIdentity.SecurityKey
         {
             get { return null; }
         }

         private int _InstanceID;
         private string appId;
        }

        /// <summary>
        /// Status reports ServiceUnavailable and the base receives 503, the matching HTTP code.
        /// Data holds the shared not-authorized identity.
        /// </summary>
        private sealed class InnerNotAuthorizedAuthenticationStatus : DataResultService<IWSIdentity>, IAuthenticationStatus
        {
            #region IAuthenticationStatus

            public AuthenticationStatusCode Status
            {
                get { return AuthenticationStatusCode.ServiceUnavailable; }
            }

            /// <summary>
            /// XmlIgnore keeps the identity out of XML serialization of the status.
            /// </summary>
            [XmlIgnore]
            public IWSIdentity Identity
            {
                get { return Data; }
            }

            #endregion

            #region Constructors

            public InnerNotAuthorizedAuthenticationStatus(string errorDetails, Exception error)
                : base(_NotAuthorizedWSIdentity, 503, errorDetails, error)
            {
            }

            #endregion
        }



        #endregion
   }
}
