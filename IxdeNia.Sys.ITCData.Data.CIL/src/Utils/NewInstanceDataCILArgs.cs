/*
 * Event data carrying a sender, a map class and the CIL contract for a new instance. The contract
 * is looked up lazily from the map class when none is passed in. Release goes one way only: the
 * internal FreeInstance ends the object quietly by suppressing its finalizer, while the explicit
 * Dispose and the finalizer both take the branch of InternalDispose that throws.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    [Serializable()]
    public sealed class NewInstanceDataCILArgs : ITCEventArgs, IDisposable
    {
        #region Attribut Privée


        private ITCTypeInfoContratCIL _TypeInfoContratCIL;
        private ITCMapClasse mapClass;
        private object sender;

        #endregion

        #region Attributs

        public object Sender
        {
            get
            {
                return sender;
            }
        }

        /// <summary>
        /// When the constructor got null, the first read asks ITCInternalContratDataCILUtils for
        /// the map class's contract and keeps it for every later read.
        /// </summary>
        public ITCTypeInfoContratCIL TypeInfoContratCIL
        {            
            get
            {
                if (_TypeInfoContratCIL == null)
                    _TypeInfoContratCIL = ITCInternalContratDataCILUtils.GetContratDataCIL(mapClass);

                return _TypeInfoContratCIL;
            }
        }

        public IITCMapClasse MapClass
        {
            get
            {
                return mapClass;
            }
        }

        #endregion        

        #region Ctor()

        /// <summary>
        /// in_TypeInfoContratCIL may be null; the TypeInfoContratCIL getter then fills it on
        /// demand.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal NewInstanceDataCILArgs(ITCTypeInfoContratCIL in_TypeInfoContratCIL, ITCMapClasse mapClass, object sender)
        {
            _TypeInfoContratCIL = in_TypeInfoContratCIL;
            this.mapClass = mapClass;
            this.sender = sender;
        }        

        #endregion

        #region Overrides

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void InternalDispose(Boolean check)
        {
			if (check)
			{
				GC.SuppressFinalize(this);
				return;
			}

			throw new UnauthorizedReleaseException("NewInstanceDataCILArgs");
        }

        #region destructeur

        /// <summary>
        /// Destructeur, (Finalize)
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        ~NewInstanceDataCILArgs()
        {
			// Runs only when FreeInstance was never called; the release error is not allowed to leave the finalizer thread.
			try { InternalDispose(false); }
			catch (UnauthorizedReleaseException) { }
        }

        #endregion       

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Méthode de Collecte des resources a la destruction de l'objet
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        void IDisposable.Dispose()
        {             
			// Reachable only through an IDisposable cast and always throws, so a using block over
			// this instance ends in UnauthorizedReleaseException.
			InternalDispose(false);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal void FreeInstance()
        {
			// The only release call that returns normally; after it the finalizer no longer runs.
			InternalDispose(true);
        }        

        #endregion
    }
}
