/*
 * Holds the one Ox domain object of the current AppDomain in a static field, guarded by a lock on
 * the OxRuntimeAppDomain type object. SetCurrentDomain installs it once and hooks its
 * ExpliciteDisposed event and the AppDomain's DomainUnload and ProcessExit events. If nothing was
 * set, the first read of CurrentDomain installs a default root OxAppDomain. UnLoadOxDomain, which
 * also runs on DomainUnload, releases the object and clears the field so that another can be set.
 */
using System;
using System.Threading;
using System.Security.Permissions;

using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys; 

using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;

using Ox.Sys.MessagingSystems;

namespace Ox.Sys.ApplicationDomain
{
    public static class OxRuntimeAppDomain
    {
        private static _IOxAppDomain currentDomain;

        /// <summary>
        /// Starts true, so SetCurrentDomain works unless internal code has set IsStarted to false.
        /// </summary>
        private static bool isStarted = true;

        /// <summary>
        /// Indicate whether OxAppDomain is started
        /// </summary>
        public static bool IsStarted
        {
            get { return isStarted; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess ) ]
            internal set { isStarted = value; }
        }

        /// <summary>
        /// BeginInit, EndInit and the AppDomain event hookups run only when the identity returns a
        /// real AppDomain. The ExpliciteDisposed handler is attached in either case.
        /// </summary>
        private static void InitRootAppDomain( _IOxAppDomain currentAppDomain )
        {
            currentAppDomain.ExpliciteDisposed += OxRuntimeAppDomain_ExpliciteDisposed;
            if( currentAppDomain._Identity.GetAppDomain() != null )
            {
                currentAppDomain.BeginInit();
                currentAppDomain._Identity.GetAppDomain().DomainUnload += AppDomain_DomainUnload;
                currentAppDomain._Identity.GetAppDomain().ProcessExit += AppDomain_ProcessExit;
                currentAppDomain.EndInit();
            }
        }

        /// <summary>
        /// Unlike the root path, it does no BeginInit/EndInit and expects GetAppDomain to return an
        /// AppDomain.
        /// </summary>
        private static void InitCurrentDomain( _IOxAppDomain currentDomain )
        {
            currentDomain.ExpliciteDisposed += OxRuntimeAppDomain_ExpliciteDisposed;
            currentDomain._Identity.GetAppDomain().DomainUnload += AppDomain_DomainUnload;
            currentDomain._Identity.GetAppDomain().ProcessExit += AppDomain_ProcessExit;
        }

        [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
        internal static void SetCurrentDomain( _IOxAppDomain currentDomain, bool isRootAppDomain )
        {
            Type key = typeof( OxRuntimeAppDomain );
            Monitor.Enter( key );
            try
            {
                if( IsStarted == false ) throw new OxAppDomainSecurityException( "AppDomain is not Started" );
                // A domain can be set only once until UnLoadOxDomain clears the field; a second
                // call throws.
                if( OxRuntimeAppDomain.currentDomain != null ) throw new OxAppDomainSecurityException( "OxRuntimeAppDomain.currentDomain not null" );

                if( isRootAppDomain == true ) InitRootAppDomain( currentDomain );
                else InitCurrentDomain( currentDomain );
                // The field is assigned only after the init steps, so an init that throws leaves
                // it null.
                OxRuntimeAppDomain.currentDomain = currentDomain;
            }
            finally
            {
                Monitor.Exit( key );
            }
        }

        private static void SetDefaultCurrentDomaine()
        {
            Type key = typeof( OxRuntimeAppDomain );
            Monitor.Enter( key );
            try
            {
                // Monitor locks are reentrant, so SetCurrentDomain can take the same lock again
                // while this method holds it.
                if( currentDomain == null ) SetCurrentDomain( new OxAppDomain(), true );
            }
            finally
            {
                Monitor.Exit( key );
            }
        }

        private static void OxRuntimeAppDomain_ExpliciteDisposed( object sender, EventArgs e )
        {
            // Any explicit dispose that reaches this handler is refused by throwing.
            throw new UnauthorizedReleaseException( typeof( IOxAppDomain ).Name );
        }

        /// <summary>
        /// Takes no action on process exit; only DomainUnload releases the domain.
        /// </summary>
        private static void AppDomain_ProcessExit( object sender, EventArgs e )
        {
        }

        private static void AppDomain_DomainUnload( object sender, EventArgs e )
        {
            UnLoadOxDomain();
        }

        /// <summary>
        /// UnLoad current Ox domain
        /// </summary>
        public static void UnLoadOxDomain()
        {
            Type key = typeof( OxRuntimeAppDomain );
            Monitor.Enter( key );
            try
            {
                if( currentDomain != null )
                {
                    // Detached before Dispose so that this release is not met by the throwing
                    // ExpliciteDisposed handler.
                    currentDomain.ExpliciteDisposed -= OxRuntimeAppDomain_ExpliciteDisposed;
                    currentDomain.Dispose();
                    currentDomain = null;
                }
            }
            finally
            {
                Monitor.Exit( key );
            }
        }

        /// <summary>
        /// Retourne true si le message ne provient pas du domaine courant
        /// </summary>
        public static bool IsRemoteMessage( IOxAppDomainMessage appDomainMessage )
        {
            // Compares identities with ==; reading CurrentDomain here may create the default
            // domain.
            return !( OxRuntimeAppDomain.CurrentDomain.Identity == appDomainMessage.Identity );
        }

        public static IOxAppDomain CurrentDomain
        {
            get
            {
                // The first read creates a default root domain. A concurrent first read checks again
                // under the lock, so only one default domain is created.
                if( currentDomain == null ) SetDefaultCurrentDomaine();
                return currentDomain;
            }
        }
    }
}
