/*
 * Adds a run/stop cycle on top of the app-domain component lifecycle, and keys, hashes and
 * compares each loader by its identity. Run and Stop each pass through CheckStep, which applies
 * the base identity and initialization rules before the loader's own flags. They flip the flags
 * only after the subclass hook returns, so a failing hook leaves the state unchanged.
 */
using System;
using System.Runtime.Remoting;

using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxComponentModel;
using System.Security.Permissions;
using IxdeNia.Sys.Interfaces;
using System.Security;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// <b> Ox.Sys.OxComponentModel.AbstractLoader</b><br />
    /// Abstract Loader
    /// </summary>
    [Serializable]
    public abstract class AbstractLoader : AbstractAppDomainComponent<IOxIdentityAppDomain, IOxLoader>
    , IOxLoader
    {
        /// <summary>
        /// Both flags start as not running and stopped, and Run and Stop always set them opposite
        /// to each other.
        /// </summary>
        bool _IsRun = false;
        bool _IsStop = true;

        #region Properties
        public bool IsRunning
        {
            get
            {
                return _IsRun;
            }
        }

        protected bool IsRun
        {
            get
            {
                return _IsRun;
            }
        }

        protected bool IsStop
        {
            get
            {
                return _IsStop;
            }
        }
        #endregion

        protected abstract void DoRun(IOxIdentityAppDomain identity);
        protected abstract void DoStop(IOxIdentityAppDomain identity);

        protected override void DoExpliciteDispose(ref IOxIdentityAppDomain id)
        {
            // Clears the identity key during explicit disposal.
            id = null;
        }

        #region Default (for remoting)
        protected AbstractLoader()
            : base()
        {
        }

        protected AbstractLoader(IOxIdentityAppDomain uid)
            : base(uid)
        {
        }
        #endregion

        #region Implementation de IOxLoaderComposantIdentify
        /// <summary>
        /// Hash, text and equality all come from Id, the identity key, so two loaders with equal
        /// identities are equal.
        /// </summary>
        protected sealed override int DoGetHashCode()
        {
            return Id.GetHashCode();
        }

        protected sealed override string DoToString()
        {
            return Id.ToString();
        }

        protected sealed override Boolean DoEquals(IOxIdentityAppDomain other)
        {
            return Id.Equals(other);
        }

        protected sealed override Int32 DoCompareTo(IOxIdentityAppDomain other)
        {
            return base.CompareTo(other);
        }
        #endregion

        internal override void CheckStep(OxLoaderStep step, IOxIdentityAppDomain identity)
        {
            base.CheckStep(step, identity);

            switch (step)
            {
                // Run is refused while running and Stop while not running, so calls must alternate
                // Run, Stop, Run. Finalization is not gated on these flags here.
                case OxLoaderStep.Run: if (_IsRun) throw new LoaderException("IsRun = true"); break;
                case OxLoaderStep.Stop: if (!_IsRun) throw new LoaderException("IsRun = false"); if (_IsStop) throw new LoaderException("IsStop = true"); break;
            }
        }

        #region IOxLoader Members
        public void Run(IOxIdentityAppDomain identity)
        {
            CheckStep(OxLoaderStep.Run, identity);

            DoRun(identity);
            _IsRun = true;
            _IsStop = false;
        }

        public void Stop(IOxIdentityAppDomain identity)
        {
            CheckStep(OxLoaderStep.Stop, identity);

            DoStop(identity);
            _IsStop = true;
            _IsRun = false;
        }
        #endregion
    }
}
