/*
 * Defines the base class for application modules, the collection that holds loaded modules, and
 * the exception raised when a module fails to initialise. Callers invoke Init on a module, which
 * runs the subclass's DoInit and turns any failure into OxOverrideMethodAppModuleException naming
 * the concrete module type. Modules are registered by name in OxAppModuleCollection through the
 * internal AddModule, read back by name or position, and released together through
 * DisposeAppModules. The collection caches its module and key arrays and drops both caches
 * whenever a module is added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace DordeVel
{
    /// <summary>
    /// Abstract module for all ox common application
    /// </summary>
    [Serializable]
    public abstract class OxAbstractAppModule : Ox.Sys.OxObject, IOxAppModule
    {
        /// <summary>
        /// Public entry point; subclasses put their work in DoInit so every failure is reported the
        /// same way.
        /// </summary>
        public void Init(IOxApplication context)
        {
            try
            {
                DoInit(context);
            }
            catch (Exception ex)
            {
                // GetType() gives the runtime subclass, so the message names the module that
                // failed rather than this base class; the inner exception is whatever
                // OxErrorHelper.FindInnerException returns for ex.
                throw new OxOverrideMethodAppModuleException(this.GetType().FullName, OxErrorHelper.FindInnerException(ex));
            }
        }

        /// <summary>
        /// Receives the same context passed to Init; any exception thrown here surfaces as
        /// OxOverrideMethodAppModuleException.
        /// </summary>
        protected abstract void DoInit(IOxApplication context);

        #region Dispose

        protected override void ExpliciteDispose()
        {
            try { }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

    }

    /// <summary>
    /// Lets internal owners release the modules through the interface without making
    /// DisposeAppModules public.
    /// </summary>
    internal interface _IOxAppModuleCollection : IOxAppModuleCollection
    {
        void DisposeAppModules();
    }

    /// <summary>
    /// collection pour la liste des modules chargé
    /// </summary>
    /// <remarks>cf. IOxAppModuleCollection</remarks>
    public sealed class OxAppModuleCollection : ITCNameObjectCollectionBase, _IOxAppModuleCollection
    {
        /// <summary>
        /// internal
        /// :cf DisposeAppModules
        /// </summary>
        internal OxAppModuleCollection()
            : base(StringComparer.Create(CultureInfo.InvariantCulture, true))
        { }

        /// <summary>
        /// Both caches are cleared before adding, so the next CopyTo or AllKeys read includes the
        /// new module.
        /// </summary>
        internal void AddModule(string name, IOxAppModule m)
        {
            _all = null;
            _allKeys = null;
            BaseAdd(name, m);
        }

        /// <summary>
        /// Lazily built snapshot of the modules in index order, reused by CopyTo until the next
        /// AddModule.
        /// </summary>
        private IOxAppModule[] _all;
        private string[] _allKeys;

        public void CopyTo(Array dest, int index)
        {
            if (_all == null)
            {
                // Example: with three modules, a three-element array is filled from Get(0) to
                // Get(2) and kept for later calls.
                int count = base.Count;
                _all = new IOxAppModule[count];
                for (int i = 0; i < count; i++)
                    _all[i] = this.Get(i);
            }

            if (_all != null)
                _all.CopyTo(dest, index);
        }

        public IOxAppModule Get(int index)
        {
            return (IOxAppModule)BaseGet(index);
        }

        /// <summary>
        /// Name lookup uses the comparer passed to the base constructor, StringComparer.Create with
        /// the invariant culture and ignoreCase true, so Main and MAIN find the same module.
        /// </summary>
        public IOxAppModule Get(string name)
        {
            return (IOxAppModule)BaseGet(name);
        }

        public string GetKey(int index)
        {
            return BaseGetKey(index);
        }

        /// <summary>
        /// Each call returns the same cached array instance until the next AddModule, so a caller
        /// that changes its elements changes what later callers see.
        /// </summary>
        public string[] AllKeys
        {
            get
            {
                if (_allKeys == null)
                    _allKeys = BaseGetAllKeys();
                return _allKeys;
            }
        }

        public IOxAppModule this[string name]
        {
            get { return Get(name); }
        }

        public IOxAppModule this[int index]
        {
            get { return Get(index); }
        }

        /// <summary>
        /// Dispose tout les IOxAppModule stocker dans la collection
        /// 
        /// utile pour ne pas conserver de reference vers le appContext
        /// </summary>
        internal void DisposeAppModules()
        {
            // Every module returned by ExtractAll is passed to ClassUtils.FreeObject in turn.
            foreach (object m in ExtractAll())
                ClassUtils.FreeObject(m);
        }

        /// <summary>
        /// Explicit implementation forwards to the internal method, so holders of only
        /// _IOxAppModuleCollection can trigger the release.
        /// </summary>
        void _IOxAppModuleCollection.DisposeAppModules()
        {
            DisposeAppModules();
        }
    }

    /// <summary>
    /// Raised by OxAbstractAppModule.Init, wrapping whatever DoInit threw.
    /// </summary>
    [Serializable]
    public sealed class OxOverrideMethodAppModuleException : OxOverrideTypeException
    {
        public OxOverrideMethodAppModuleException() { }
        public OxOverrideMethodAppModuleException(string message) : base(message) { }
        public OxOverrideMethodAppModuleException(string message, Exception inner) : base(message, inner) { }
        public OxOverrideMethodAppModuleException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
