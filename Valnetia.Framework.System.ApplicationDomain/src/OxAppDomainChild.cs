/*
 * Represents a child application domain as seen from its parent and drives it through a manager
 * object created inside that domain. Construction records the plug-in setup and may subscribe to
 * principal identity changes; DoEndInit then creates the remote manager, hands it the owner
 * identity and copies its assembly ID. Run, PlugInLoader and Unload all go through that manager,
 * so DoEndInit must have run first. Unload removes the subscription, asks the manager to unload,
 * unloads the domain and drops the manager; disposal calls Unload only while a manager is still
 * held.
 */
using System;
using System.Security.Policy;
using System.Runtime.Remoting.Activation;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System.Diagnostics.CodeAnalysis;
using Ox.Sys.OxServices;
using System.Diagnostics;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel;
using System.Runtime.CompilerServices;
using System.Reflection;
using Ox.Sys.MessagingSystems;
using System.Runtime.Remoting;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.ModelException;
using System.ComponentModel;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.ComposantModel;

namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    internal sealed class OxAppDomainChild : _OxAppDomain, _IOxAppDomainChild
    {
        #region static
        private const string STR_CurrentDomainMethod = "CurrentDomain : {0} Method : {1}";
        #endregion
        #region var
        /// <summary>
        /// Proxy to the manager inside the child domain; null before DoEndInit and after Unload,
        /// which is how disposal knows whether unloading is still needed.
        /// </summary>
        private _IManagerRemoteAppDomain _ManagerRemoteAppDomain = null;
        /// <summary>
        /// Holds at most one messaging identity at a time; cleared when that identity is disposed,
        /// which also turns ServerStarted false.
        /// </summary>
        private IOxIdentityMessaging _IdentityMessaging = null;
        private IOxPlugInLoaderSetup setup;
        #endregion
        #region sondage
        public void DoCallBack(CrossAppDomainDelegate callback)
        {
            throw new OxNotImplementedException();
        }

        public void DoCallBackAsync(CrossAppDomainDelegate callback)
        {
            throw new OxNotImplementedException();
        }
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        
        #endregion
        #region callBack
        public IOxPlugInLoaderSetup GetSetup()
        {
            // Hands out the setup through OxPlugInLoaderHelper.ReadOnLy instead of the stored
            // instance.
            return OxPlugInLoaderHelper.ReadOnLy(setup);
        }
        #endregion
        #region IOxAppDomainChild Members
        protected override void ExpliciteDispose()
        {
            try
            {
                if (_ManagerRemoteAppDomain != null)
                {
                    Unload();
                }
            }
            finally
            {
                // Runs in finally so base cleanup still happens when unloading throws.
                base.ExpliciteDispose();
            }
        }
        #endregion
        #region IOxAppDomainChildInit
        internal OxAppDomainChild(AppDomain appDomain, AssemblyName entryAssembly, IOxPlugInLoaderSetup setup, _IOxIdentityAppDomain ownerIdentity)
            : base(appDomain, entryAssembly, setup !=null, ownerIdentity)
        {
            this.setup = setup;
            {
                InnerMessageHelper.SetPlugInSetup(this, setup);
            }
            // Only plug-in domains sharing the identity follow principal changes; Unload tests the
            // same condition to unsubscribe, so the two checks must stay in step.
            if (Identity.IsPlugIn && setup.SharingWSIdentity)
            {
                OxSecurityPrincipal.IdentityChanged += new OxIdentityChangedHandler(OxSecurityPrincipal_IdentityChanged);
            }
        }

        IOxIdentityMessaging _IOxAppDomainChild.IdentityMessaging
        {
            [DebuggerStepThrough]
            get { return _IdentityMessaging; }
            [DebuggerStepThrough]
            set 
            {
                // The property can be set once; a second assignment throws until the Disposed
                // handler clears the field.
                if (_IdentityMessaging != null)
                {
                    throw new OxReadOnlyPropertyException("Client not null");
                }
                if (value == null)
                {
                    throw new OxArgumentNullException("value");
                }
                _IdentityMessaging = value;
                _IdentityMessaging.Disposed += new EventHandler(_IdentityMessaging_Disposed);
            }
        }

        void _IdentityMessaging_Disposed(object sender, EventArgs e)
        {
            _IdentityMessaging = null;
        }
        [DebuggerStepThrough]
        protected override void DoBeginInit()
        {
        }

        void OxSecurityPrincipal_IdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            // Copied to a local first so an Unload that nulls the field cannot slip in between the
            // check and the call.
            _IManagerRemoteAppDomain manager = _ManagerRemoteAppDomain;
            if (manager != null)
            {
                manager.SetChangedIdentity(args.NewIdentity);
            }
        }
        [DebuggerStepThrough]
        protected override void DoEndInit()
        {
            InnerMessageHelper.SetIdentityOwnerAppDomain(this);
            // Loads this framework assembly from the child domain's base directory and creates the
            // manager there, getting back a proxy; the assembly file must be present in that
            // directory.
            _ManagerRemoteAppDomain = (_IManagerRemoteAppDomain)
                _Identity.GetAppDomain().CreateInstanceFromAndUnwrap(System.IO.Path.Combine(_Identity.GetAppDomain().BaseDirectory, "Valnetia.Framework.System.ApplicationDomain.dll"), "Ox.Sys.ApplicationDomain._ManagerRemoteAppDomain");
            _ManagerRemoteAppDomain.Initialization(Identity.Owner);

            // Needs the manager initialized just above, so these steps must keep this order.
            base.Id.SetAssemblyID(_ManagerRemoteAppDomain.ReadAssemblyID());
        }
        protected override _OxMessageListener NewListener()
        {
            return null;
        }
        #endregion
        #region IOxAppDomainChild Members
        public void Unload()
        {
            if (Identity.IsPlugIn && setup.SharingWSIdentity)
            {
                // Removing a fresh delegate instance works because delegates compare equal by
                // target and method.
                OxSecurityPrincipal.IdentityChanged -= new OxIdentityChangedHandler(OxSecurityPrincipal_IdentityChanged);
            }
            this.setup = null;
            IOxIdentityAppDomain identity = Identity.Owner;
            // The manager is told first, while its domain is still loaded; after AppDomain.Unload
            // the proxy could no longer reach it.
            _ManagerRemoteAppDomain.UnLoadAppDomain(identity);

            try
            {
                // Errors from unloading the domain are ignored so the manager reference below is
                // still cleared.
                if (_Identity.GetAppDomain() != null)
                {
                    AppDomain.Unload(_Identity.GetAppDomain());
                }
            }
            catch
            {
            }
            _ManagerRemoteAppDomain = null;
            // a partir du moment ou le domain a empporter un client il faut le tuer pour evité qu'il vienne polluer un autre domaine
        }

        public void Run()
        {
            _ManagerRemoteAppDomain.Run(Identity.Owner);
        }


        public override bool ServerStarted
        {
            // True exactly while a messaging identity is attached through IdentityMessaging.
            get { return _IdentityMessaging != null; }
        }

        public override IOxPlugInLoader PlugInLoader
        {
            get { return this._ManagerRemoteAppDomain.PlugInLoader; }
        }
        #endregion
    }
}
