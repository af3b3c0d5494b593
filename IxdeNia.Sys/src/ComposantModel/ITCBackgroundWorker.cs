/*
 * Runs a callback on a background worker after a configurable delay, with the worker thread's UI
 * culture taken from a chosen source. ITCBackgroundWorker captures a culture in RunWorkerAsync,
 * applies it to the worker thread in OnDoWork and clears it in OnRunWorkerCompleted, so each run
 * picks its culture afresh. ITCExternalDelegate owns one such worker. ExternalExecute copies its
 * culture settings onto the worker and starts it. The DoWork handler sleeps SleepValue
 * milliseconds and reports progress with the argument, and the ProgressChanged handler passes that
 * argument to the wrapped handler. Execute skips the worker and calls the handler directly on the
 * caller's thread.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;

using System.Globalization;
using System.Threading;


using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
	#region IITCBackgroundWorker
    /// <summary>
	/// Classe pour les travaux parallèl de type asynchrone
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	[NoRegisterType]
	[DefaultEvent("DoWork")]
	[Description("BackgroundWorker Multi-Domain")]
	[HostProtection(SharedState = true)]
	public class ITCBackgroundWorker : ITCBaseBackgroundWorker
	{
        #region Fields

        /// <summary>
        /// Designer category and description texts used by the property attributes below.
        /// </summary>
        private const string STR_Culture = "Culture";
        private const string STR_Comportment = "Comportment";
        private const string STR_ActiveLaGestionDesControles = "Active la gestion des controles";

        private bool enabled = true;
        /// <summary>
        /// Culture applied to the worker thread for the current run; RunWorkerAsync sets it and
        /// OnRunWorkerCompleted sets it back to null, so the next run recomputes it.
        /// </summary>
        private CultureInfo cultureInfo;
        /// <summary>
        /// Selects where RunWorkerAsync takes the culture from; defaults to the calling thread's UI
        /// culture.
        /// </summary>
        private BackgroundWorkerCultureInfo cultureInfosBackgroundWorker = BackgroundWorkerCultureInfo.CurrentUICultureInfo;
        /// <summary>
        /// Only read when the mode is ChoiceCultureInfo; if it is null, the calling thread's UI
        /// culture is used instead.
        /// </summary>
        private CultureInfo                  choiceCultureInfo;
        /// <summary>
        /// When true, OnDoWork copies the run argument into the result before the DoWork handlers
        /// run, so they see it as a default result they may overwrite.
        /// </summary>
        private bool                  getUserStateOnRunWorkerCompleted;

        #endregion Fields 

        #region Properties

        /// <summary>
		/// Propriete du type de Traitement de GetUserStateOnRunWorkerCompleted
		/// </summary>
		[Browsable(false)]
		public bool GetUserStateOnRunWorkerCompleted
		{
			get	{	return this.getUserStateOnRunWorkerCompleted; }
			set	{	this.getUserStateOnRunWorkerCompleted = value; }

		}

		/// <summary>
		/// Propriete du type de Traitement de culture
		/// </summary>
		[Category(STR_Culture)]
        [Localizable(false)]
        [Browsable(true)]
        public BackgroundWorkerCultureInfo CultureInfosBackgroundWorker
		{
			get	{	return this.cultureInfosBackgroundWorker; }
			set	{	this.cultureInfosBackgroundWorker = value; }

		}

		/// <summary>
		/// Propriete du choix de la culture
		/// </summary>
		[Category(STR_Culture)]
		[Browsable(true)]
		[Localizable(false)]
		public CultureInfo ChoiceCultureInfo
		{
			get	{	return this.choiceCultureInfo; }
			set	{	this.choiceCultureInfo = value; }

		}

		/// <summary>
		/// Propriété du controle en mode designer
		/// </summary>
		[Category(STR_Comportment)]
		[Description(STR_ActiveLaGestionDesControles)]
		[DefaultValue(true)]
		[Localizable(false)]
		[Browsable(true)]
		public bool Enabled
		{
			get	{	return this.enabled; }
			set	{	this.enabled = value; }

		}

        #endregion Properties 

        #region Methods

		/// <summary>
		/// Runs on the worker thread: it sets that thread's UI culture to the one captured in
		/// RunWorkerAsync before base.OnDoWork is called, so work done there uses that culture for
		/// resources and formatting.
		/// </summary>
		protected override void OnDoWork(DoWorkEventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
			if (getUserStateOnRunWorkerCompleted)
				e.Result = e.Argument;
			base.OnDoWork (e);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public override void RunWorkerAsync(object argument)
		{
			// The culture is only computed when none is held; OnRunWorkerCompleted clears it so
			// each new run recomputes it.
			if (cultureInfo == null)
			{
				// This value is kept for the None mode and is the fallback for ChoiceCultureInfo
				// when no culture was chosen; for example, None with a calling thread in fr-FR
				// runs the worker in fr-FR.
				cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;

				switch (cultureInfosBackgroundWorker)
				{
					case BackgroundWorkerCultureInfo.None:
						break;
					case BackgroundWorkerCultureInfo.CurrentUICultureInfo:
						cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;
						break;
					case BackgroundWorkerCultureInfo.CurrentCultureInfo:
						cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
						break;
					case BackgroundWorkerCultureInfo.InstalledUICulture:
						cultureInfo = CultureInfo.InstalledUICulture;
						break;
					case BackgroundWorkerCultureInfo.ChoiceCultureInfo:
						cultureInfo = choiceCultureInfo == null?
							cultureInfo:
							choiceCultureInfo;
						break;
				}
			}

			base.RunWorkerAsync(argument);
		}

		protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
		{
			// Cleared before base.OnRunWorkerCompleted is called, so a run started afterwards
			// captures a fresh culture.
			cultureInfo = null;
			base.OnRunWorkerCompleted (e);
		}

		/// <summary>
		/// Starts a run with a null argument.
		/// </summary>
		public void RunWorkerAsync()
		{
			RunWorkerAsync(null);
		}

        #endregion Methods 

	}
	#endregion BackgroundWorker

	/// <summary>
	/// Thrown by ITCExternalDelegate when SleepValue is changed or an asynchronous run is requested
	/// while its worker is still busy.
	/// </summary>
	[Serializable()]
	public class ITCExternalDelegateIsBusyException : ITCException 
	{
		public ITCExternalDelegateIsBusyException()
		{
		}

		public ITCExternalDelegateIsBusyException(string message) : base(message)
		{
		}

		public ITCExternalDelegateIsBusyException(string message, System.Exception inner) : base(message, inner)
		{
		}

		protected ITCExternalDelegateIsBusyException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        public ITCExternalDelegateIsBusyException(ITCEventErrorsArgs Err) : base(Err) { }
	}

	#region IITCExternalDelegate
	/// <summary>Implémente un Delagate permettant d'appeler une méthode externe <i>de manière asynchrone</i> en utilisant IITCBackgroundWorker.
	/// </summary>
	[NoRegisterType]
	[ToolboxItem(false)]
	public sealed class ITCExternalDelegate : ITCObject
	{
        #region Fields

        /// <summary>
        /// SleepValue accepts milliseconds from MinSleep to MaxSleep inclusive, as passed to
        /// Thread.Sleep.
        /// </summary>
        private const string STR_sleepValue = "SleepValue : ";
        public const int MinSleep = 10;
        public const int MaxSleep = 60000;

        /// <summary>
        /// Delay before the handler is invoked on each asynchronous run.
        /// </summary>
        private int sleepValue = MinSleep;

        private BackgroundWorkerCultureInfo cultureInfosBackgroundWorker = BackgroundWorkerCultureInfo.CurrentUICultureInfo;
        private CultureInfo                  choiceCultureInfo;
        /// <summary>
        /// Must be ITCBackgroundWorker or derive from it, because New_BackGroundWorker casts the
        /// new instance to that type and the cast throws otherwise.
        /// </summary>
        private Type                  typeOfBackgroundWorker = typeof(ITCBackgroundWorker);	
        /// <summary>
        /// Current worker; it is replaced whenever TypeOfBackgroundWorker changes and is disposed
        /// with this object.
        /// </summary>
        private ITCBackgroundWorker   _BackGroundWorker;
        private ITCExternalDelegateHandler fonctionHandler;

        #endregion Fields 

        #region Properties

        /// <summary>
		/// Propriete du type de BackGroundWorker
		/// </summary>
		public Type TypeOfBackgroundWorker
		{
			get	{	return this.typeOfBackgroundWorker;}
			set
			{
				if (value == null)
					throw new ITCArgNullException("TypeOfBackgroundWorker");
				// Setting the same type keeps the current worker. A different type disposes the
				// old worker and creates one of the new type with fresh event wiring; the busy
				// state is not checked here.
				if (value != this.typeOfBackgroundWorker)
				{
					this.typeOfBackgroundWorker = value;
					FreeBackGroundWorker();
					New_BackGroundWorker();
				} //if
			} //set TypeOfBackgroundWorker
		} //TypeOfBackgroundWorker

		/// <summary>
		/// Propriete du type de sleep
		/// </summary>
		public int SleepValue
		{
			get	{	return this.sleepValue;	}
			set
			{
				// The delay may only change while no run is in progress, because DoWork reads it
				// on the worker thread.
				if (!this._BackGroundWorker.IsBusy)
				{
					// The range check is inclusive: 10 and 60000 are accepted, while 9 or 60001
					// throw with the rejected value in the message.
					if (value > MaxSleep || value < MinSleep)
					{
						throw new ITCIndexOutOfRangeException(STR_sleepValue + value.ToString() );
					}
					this.sleepValue = value;
				} // if
				else
				{
					throw new ITCExternalDelegateIsBusyException("SleepValue");
				}
			}

		}

		/// <summary>
		/// Propriete du choix de la culture
		/// </summary>
		public CultureInfo ChoiceCultureInfo
		{
			get	{	return this.choiceCultureInfo; }
			set	{	this.choiceCultureInfo = value; }

		}

		/// <summary>
		/// Propriete du type de Traitement de culture
		/// </summary>
		public BackgroundWorkerCultureInfo CultureInfosBackgroundWorker
		{
			get	{	return this.cultureInfosBackgroundWorker; }
			set	{	this.cultureInfosBackgroundWorker = value; }

		}

        #endregion Properties 

        #region Constructors

        /// <summary>
        /// A null handler fails with ITCArgNullException before any worker is created.
        /// </summary>
        public ITCExternalDelegate(ITCExternalDelegateHandler fonction)
		{
			if (fonction == null)
				throw new ITCArgNullException("fonction");
			New_BackGroundWorker();
			this.fonctionHandler = fonction;
		} //ITCExternalDelegate

        #endregion Constructors 

        #region Methods

		/// <summary>
		/// Runs on the worker thread: it waits sleepValue milliseconds, then hands the argument to
		/// ReportProgress as user state with 0 percent, so the handler is called from
		/// ProgressChanged rather than inside DoWork.
		/// </summary>
		private void _BackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.Threading.Thread.Sleep(sleepValue);
			this._BackGroundWorker.ReportProgress(0, e.Argument);
		} //_BackGroundWorker_DoWork

		/// <summary>
		/// Receives the user state reported by DoWork, which is the argument given to
		/// ExternalExecute, and calls the wrapped handler with it.
		/// </summary>
		private void _BackGroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
				this.fonctionHandler(e.UserState);
		} //_BackGroundWorker_ProgressChanged

		private void _BackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		} //_BackGroundWorker_RunWorkerCompleted

		/// <summary>
		/// Creates the worker from typeOfBackgroundWorker and wires the handlers. Progress
		/// reporting is switched on because the handler call travels through ProgressChanged;
		/// cancellation is switched off.
		/// </summary>
		private void New_BackGroundWorker()
		{
			Type type = typeof(ITCExternalDelegate); 
			// The lock is taken on the ITCExternalDelegate type object, which every instance
			// shares, so worker creation is serialized across all instances.
			Monitor.Enter(type);
			try	
			{
				this._BackGroundWorker = (ITCBackgroundWorker)ClassUtils.NewInstance(typeOfBackgroundWorker);
				this._BackGroundWorker.Enabled = true;
				this._BackGroundWorker.WorkerReportsProgress       = true;
				this._BackGroundWorker.WorkerSupportsCancellation = false;
				this._BackGroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_BackGroundWorker_RunWorkerCompleted);
				this._BackGroundWorker.ProgressChanged    += new ProgressChangedEventHandler   (_BackGroundWorker_ProgressChanged);
				this._BackGroundWorker.DoWork             += new DoWorkEventHandler            (_BackGroundWorker_DoWork);
			}
			finally
			{
				Monitor.Exit(type);
			}
		} //New_BackGroundWorker

		private void FreeBackGroundWorker()
		{
			this._BackGroundWorker.Dispose();
		} //FreeBackGroundWorker

		/// <summary>
		/// Disposes the worker; the base cleanup sits in finally so it still runs if the worker's
		/// Dispose throws.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			try
			{
				FreeBackGroundWorker();
			}
			finally
			{
				base.ExpliciteDispose();
			}
		} //ExpliciteDispose

		/// <summary>
		/// Exécute la méthode satellite associée.
		/// </summary>
		public bool Execute()
		{
			return Execute(null);
		} //Execute

		/// <summary>
		/// Exécute la méthode satellite associée.
		/// </summary>
		public bool Execute(object argument)
		{
			// Calls the handler synchronously on the caller's thread, with no delay and without
			// the worker, so it never throws the busy exception; it returns true unless the
			// handler throws.
			this.fonctionHandler(argument);
			return true;
		} //Execute

		public bool ExternalExecute()
		{
			return ExternalExecute(null);
		}

		/// <summary>
		/// Copies the culture mode and chosen culture onto the worker before each start, so changes
		/// made since the last run take effect. If a run is still active it throws
		/// ITCExternalDelegateIsBusyException instead of queuing; otherwise it returns true right
		/// after starting.
		/// </summary>
		public bool ExternalExecute(object argument)
		{
            if (!this._BackGroundWorker.IsBusy)
            {
                this._BackGroundWorker.ChoiceCultureInfo = this.choiceCultureInfo;
                this._BackGroundWorker.CultureInfosBackgroundWorker = this.cultureInfosBackgroundWorker;

                this._BackGroundWorker.RunWorkerAsync(argument);

                return true;
            } //if (!_BackGroundWorker.IsBusy) 
            else
            {
                throw new ITCExternalDelegateIsBusyException("Execute");
            } //else if (!_BackGroundWorker.IsBusy) 
		} //ExternalExecute

        #endregion Methods 

	} //class ITCExternalDelegate
	#endregion IBackGroundWorker
}
