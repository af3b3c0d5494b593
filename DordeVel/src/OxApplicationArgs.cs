/*
 * Carries the arguments passed to application event handlers, including a one-shot shutdown
 * request: a handler calls Shutdown with a reason, and the dispatcher checks ForceShutdown and
 * then takes the reason with GetShutdownReason. Ownership of the reason moves to whoever retrieves
 * it, so disposal frees the reason only if it was never taken.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System.Windows.Forms;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace DordeVel
{
    [Serializable, NoRegisterType]
    public class OxApplicationArgs : OxAgregatResult, IOxApplicationArgs
    {
        private bool forceShutdown;
        private IResult shutdownReason;
        private Form _parentForm;

        public IResult Extract() { throw new OxForceShutdownApplicationArgsException(); }

        #region Dispose

        protected override void ExpliciteDispose()
        {
            try
            {
                // After GetShutdownReason has run the field is null, so a reason already handed to
                // a caller is not freed here.
                ClassUtils.FreeAndNull(ref shutdownReason);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #endregion

        public virtual IResult GetShutdownReason()
        {

            try
            {
                // Calling this without a prior Shutdown throws, so callers test ForceShutdown
                // first.
                if (!forceShutdown)
                    throw new OxForceShutdownApplicationArgsException();

                return shutdownReason;
            }
            finally
            {
                // Runs on both paths; after a successful call the reason belongs to the caller,
                // and a second call returns null because forceShutdown stays true.
                shutdownReason = null;
            }
        }

        public static IOxApplicationArgs Empty(IResult result)
        {
            return new OxApplicationArgs(result);
        }

        public static IOxApplicationArgs Empty()
        {
            return new OxApplicationArgs();
        }

        public static IOxApplicationArgs Empty(String pluginToLoad)
        {
            return new OxApplicationArgs(pluginToLoad);
        }

        public bool AsyncOperationMode { get; internal set; }

        internal OxApplicationArgs() { }

        internal OxApplicationArgs(IResult result)
            : base(result)
        { }

        public OxApplicationArgs(String pluginToLoad)
        {
            this.PluginToLoad = pluginToLoad;            
        }

        /// <summary>
        /// 
        /// A utiliser lors de l'utilisation du OxApplication.Run(args)
        /// 
        /// Permet de passer en paramètre un parentForm (utilié comme parent pour la MainForm) qui
        /// peut être null.
        /// 
        /// </summary>
        internal OxApplicationArgs(System.Windows.Forms.Form parentForm)
        {
            this._parentForm = parentForm;
        }

        public virtual bool ForceShutdown { get { return forceShutdown; } }

        public virtual string PluginToLoad { get; set; }

        /// <summary>
        /// Only one shutdown may be requested per args instance, and a null reason is rejected
        /// before any state changes.
        /// </summary>
        public virtual void Shutdown(IResult reason)
        {
            if (reason == null)
                throw new Ox.Sys.ModelException.OxArgumentNullException("reason");
            // A second request throws with the rejected reason's ErrorDetails in the message; the
            // first reason is kept.
            if (this.forceShutdown)
                throw new OxForceShutdownApplicationArgsException("reason : " + reason.ErrorDetails);

            forceShutdown = true;
            shutdownReason = reason;
        }

        /// <summary>
        /// True only when the aggregated result is an error and also carries an Error object.
        /// </summary>
        public bool ExceptionThrown { get { return IsError && this.Result.Error != null; } }

        public DataPlugQuickConnectStatesEnum DataPlugDemoModeStatesEnum { get; set; }

        public Form ParentForm
        {
            get { return _parentForm; }
        }
    }
}
