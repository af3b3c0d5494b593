/*
 * Holds a form while scheduler tasks finish or are halted, and shows a message box until a
 * background worker reports the wait is over. EndInit hooks the owner form's Load event. On load,
 * owner_InitSync creates the message box owner form and picks, by SyncEventForm, when WaitProcess
 * runs: at load, after the form closes, or when an OxForm is exiting. WaitProcess disables the
 * form, saves the scheduler's Enabled state, starts the worker and keeps re-showing the box while
 * the worker is busy. The worker polls or halts the tasks, and its completion closes the box
 * owner. The box owner's FormClosed handler then raises SyncScheduleTaskCompleted and either
 * closes or re-enables the form.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Ox.Sys;
using IxdeNia.Sys;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Scheduling;
using DordeVel.Helpers;
using DordeVel.UI;
namespace DordeVel.Scheduling {
	/// <summary>
	/// SyncTasksComponentEventArgs define EventArgs of Event SyncScheduleTaskCompleted
	///
	/// If SyncType == WaitAll
	/// IsCancel == false  -> Waiting task is finish
	/// IsCanceled == true -> Waiting task is cancel
	/// </summary>
	[Serializable]
	public class SyncScheduleTaskCompleted : EventArgs {
		/// <summary>
		/// True when the user answered the wait box with Cancel.
		/// </summary>
		private bool isCancel;
		private SyncScheduleTaskType syncType;
		private bool restoreStateSchedulerTasks;

		public bool RestoreStateSchedulerTasks {
			get {return restoreStateSchedulerTasks;}
		}
		public bool IsCancel {
			get {return isCancel;}
		}

		/// <summary>
		/// Type of synchronisation
		/// </summary>
		public SyncScheduleTaskType SyncType {
			get {return syncType;}
		}

		internal SyncScheduleTaskCompleted(bool isCancel,SyncScheduleTaskType syncType,bool restoreStateSchedulerTasks) {
			this.isCancel = isCancel;
			this.syncType = syncType;
			this.restoreStateSchedulerTasks = restoreStateSchedulerTasks;
		}
	}

	/// <summary>
	/// SyncTasksComponent
	/// </summary>
	[ToolboxItem(true),DefaultEvent("SyncScheduleTaskCompleted"),DefaultProperty("Message")]
	public sealed class SyncScheduleTaskComponent : Component,ISupportInitialize {
		/// <summary>
		/// Only WaitAll and StopAll are accepted by the setter and handled by WaitProcess and the
		/// worker.
		/// </summary>
		private SyncScheduleTaskType syncType = SyncScheduleTaskType.WaitAll;
		/// <summary>
		/// Guards WaitProcess so it runs once; only oxOwnerForm_FormExiting resets it, for a new
		/// attempt.
		/// </summary>
		private bool isSyncDo;
		private MessageBoxIcon mBoxIcon = MessageBoxIcon.Exclamation;
		/// <summary>
		/// Shared with the worker thread: DoWork stops waiting as soon as this is no longer OK,
		/// e.g. after the user picks Cancel.
		/// </summary>
		private DialogResult dialogResultMessageBox = DialogResult.OK;
		private bool isInit;
		private Form owner;
		private bool restoreStateSchedulerTasks = true;
		private SyncFormType syncEventForm = SyncFormType.AfterShowForm;
		private string caption;
		private string paternCaption;
		private string message;
		private string paternMessage;

		private OxBackgroundWorker syncTasksBackgroundWorker;
		private MessageBoxStyle mBoxStyle;
		private ITCExternalDelegate externalInit;
		/// <summary>
		/// Helper form from WFMessageBoxUtils.NewForm used as the box owner; closing it ends the
		/// wait and fires the handler chosen in owner_InitSync.
		/// </summary>
		private Form ownerMessageBox;
		/// <summary>
		/// Scheduler Enabled value captured at the start of WaitProcess, written back in
		/// owner_FormClosed when RestoreStateSchedulerTasks is true.
		/// </summary>
		private bool stateSchedulerTasks;
		/// <summary>
		/// Set when this component closes the form itself, so oxOwnerForm_FormExiting lets that
		/// close through instead of cancelling it to wait again.
		/// </summary>
		private bool isForceExit;
		private bool isCancel;
		/// <summary>
		/// Passed to HaltTasks in StopAll mode; updated from the form's CloseReason when waiting
		/// starts on close.
		/// </summary>
		private HaltTaskReason haltReason = HaltTaskReason.HaltByUserReturn;

		[Category("Ox.Comportment")]
		public event SyncScheduleTaskCompletedHandler SyncScheduleTaskCompleted;
		[Category("Ox.Comportment")]
		public event SyncScheduleTaskCloseFormHandler SyncScheduleTaskCloseForm;

		/// <summary>
		/// SyncType
		/// </summary>
		[Description("Détermine le type de synchronisation")]
		[Category("Ox.Comportment"),Localizable(false)]
		public SyncScheduleTaskType SyncType {
			get {return syncType;}
			// Wait, Stop and Exit throw not-implemented, and any other unknown value throws a
			// technical exception.
			set {
				syncType = value;
				switch(value) {
				case SyncScheduleTaskType.Wait :
					throw new OxNotImplementedException(value.ToString());
				case SyncScheduleTaskType.Stop :
					throw new OxNotImplementedException(value.ToString());
				case SyncScheduleTaskType.Exit :
					throw new OxNotImplementedException(value.ToString());
				case SyncScheduleTaskType.WaitAll :
				case SyncScheduleTaskType.StopAll :
					break;
				default:
					throw new OxTechnicalException("Unknow Value : " + value.ToString());
				}
			}
		}

		/// <summary>
		/// Chooses when the wait runs: at load, after the form is closed, or when an OxForm is
		/// exiting.
		/// </summary>
		[Description("Détermine le type de synchro liée au events du formulaire")]
		[Category("Ox.Comportment.Form"),Localizable(false),DefaultValue(SyncFormType.AfterShowForm)]
		public SyncFormType SyncEventForm {
			get {return syncEventForm;}
			set {syncEventForm = value;}
		}

		[Description("True restore l'état précédant du sceduler (nabled)")]
		[Category("Ox.Comportment.Form"),Localizable(false),DefaultValue(true)]
		public bool RestoreStateSchedulerTasks {
			get {return restoreStateSchedulerTasks;}
			set {restoreStateSchedulerTasks = value;}
		}

		[Description("Affiche le libelle de la Tache active")]
		[Category("Ox.Comportment"),Localizable(false),DefaultValue("#LIBELLE#")]
		public string PaternCaption {
			get {return paternCaption;}
			set {paternCaption = value;}
		}

		[Description("Affiche le libelle de la Tache active")]
		[Category("Ox.Comportment"),Localizable(false),DefaultValue("#LIBELLE#")]
		public string Caption {
			get {return caption;}
			set {caption = value;}
		}

		[Description("Affiche le libelle de la Tache active")]
		[Category("Ox.Comportment"),Localizable(false),DefaultValue("#LIBELLE#")]
		public string PaternMessage {
			get { return paternMessage;}
			set { paternMessage = value; }
		}

		[Description("Message a afficher")]
		[Category("Ox.Comportment"),Localizable(true),DefaultValue("")]
		public string Message {
			get {return message;}
			set {message = value;}
		}

		[Description("Comportement de la fenêtre de message")]
		[Category("Ox.Comportment.MessageBox"),Localizable(false),
		DefaultValue(MessageBoxIcon.Exclamation)]
		public MessageBoxIcon MBoxIcon {
			get {return mBoxIcon;}
			set {mBoxIcon = value;}
		}

		[Description("Comportement de la fenêtre de message")]
		[Category("Ox.Comportment.MessageBox"),Localizable(false),
		DefaultValue(MessageBoxStyle.None)]
		public MessageBoxStyle MBoxStyle {
			get {return mBoxStyle;}
			set {mBoxStyle = value;}
		}

		[Browsable(false)]
		public Form Owner {
			// Resolved lazily from the designer site on first read; a null assignment is ignored,
			// so an owner once set stays.
			get {
				if (owner == null) {
					owner = WFDesignerUtils.OwnerForm(base.Site);
				}
				return owner;
			}
			set {
				if (value != null) {
					owner = value;
				}
			}
		}

		public SyncScheduleTaskComponent() {
			//
			// Requis pour la prise en charge du concepteur
			//
			InitializeComponent();

			// WaitProcess is wrapped so it can be run with the form as sender; both constructors
			// set it up the same way.
			externalInit = new ITCExternalDelegate(new ITCExternalDelegateHandler(WaitProcess));
			externalInit.TypeOfBackgroundWorker = typeof(OxBackgroundWorker);
		}
		public SyncScheduleTaskComponent(IContainer container)	{
			//
			// Requis pour la prise en charge du concepteur Windows.Forms
			//
			container.Add(this);
			InitializeComponent();

			externalInit = new ITCExternalDelegate(new ITCExternalDelegateHandler(WaitProcess));
			externalInit.TypeOfBackgroundWorker = typeof(OxBackgroundWorker);
		}

		#region ISupportInitialize Membres
		void ISupportInitialize.BeginInit() {}
		/// <summary>
		/// At run time the owner field must already be set, or this throws. A second EndInit also
		/// throws, so the Load handler is attached only once.
		/// </summary>
		void ISupportInitialize.EndInit() {
			if (DesignMode) {return;}
			if (owner == null) {
				throw new OxArgumentException("Owner is not Form");
			}
			if (!isInit) {
				isInit = true;
				owner.Load += new System.EventHandler(owner_InitSync);
			} else {
				throw new OxTechnicalException(this.GetType().FullName + " already initialized");
			}
		}
		#endregion

		/// <summary>
		/// Both disposals happen before base.Dispose, which the finally block ensures still runs if
		/// one of them throws.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			try {
				if (disposing) {
					externalInit.Dispose();
					syncTasksBackgroundWorker.Dispose();
				}
			} finally {base.Dispose( disposing );}
		}

		/// <summary>
		/// Hooked only in the two show modes, so only there is the scheduler state restored when
		/// the form closes.
		/// </summary>
		private void owner_FormClosed(object sender,FormClosedEventArgs e) {
			if (restoreStateSchedulerTasks) {OxRuntimeScheduler.SetEnableWithTaskHistory(stateSchedulerTasks);}
			if (this.SyncScheduleTaskCloseForm != null) {
				this.SyncScheduleTaskCloseForm(this,new SyncScheduleTaskCloseForm(isCancel,syncType,restoreStateSchedulerTasks));
			}
		}

		#region Init
		/// <summary>
		/// Disables the form and runs the wait only when the scheduler reports running processes.
		/// The worker is started before the box so that IsBusy is already true when the loop below
		/// tests it.
		/// </summary>
		private void WaitProcess(object sender) {
			Form fr = sender as Form;
			if (!isSyncDo) {
				fr.Enabled = false;
				isSyncDo = true;
				stateSchedulerTasks = OxRuntimeScheduler.Enabled;
				if (OxRuntimeScheduler.ProcessCount > 0) {
					syncTasksBackgroundWorker.RunWorkerAsync();
					MessageBoxButtons mbb;
					switch(syncType) {
						case SyncScheduleTaskType.Wait :
							throw new OxNotImplementedException(syncType.ToString());
						case SyncScheduleTaskType.Stop :
							throw new OxNotImplementedException(syncType.ToString());
						case SyncScheduleTaskType.Exit :
							throw new OxNotImplementedException(syncType.ToString());
						case SyncScheduleTaskType.WaitAll :
							// After the form has closed, the box offers only OK, since cancelling
							// could no longer keep the form open.
							mbb = syncEventForm == SyncFormType.AfterCloseForm ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel;
							if (!fr.Visible) {
								fr.Visible = true;
							}
							break;
						case SyncScheduleTaskType.StopAll :
							mbb = MessageBoxButtons.OK;
							break;
						default:
							throw new OxTechnicalException("Unknow Value : " + syncType.ToString());
					}
					// MessageBox.Show blocks, and the worker ends it by closing the box owner. If
					// the user presses OK while tasks still run, the box simply reappears. Cancel
					// sets the result, DoWork returns at its next check, and the loop ends.
					while(syncTasksBackgroundWorker.IsBusy) {
						dialogResultMessageBox = MessageBox.Show(ownerMessageBox,message,caption,mbb,mBoxIcon);
					}
					// Mono ignores the worker's close of the owner window while the box disables it
					// (the form stayed disabled): it is closed once the box is answered.
					if (!ownerMessageBox.IsDisposed) {ownerMessageBox.Close();}
				} else {
					// No running process: the form is re-enabled and the scheduler switched off at
					// once. In BeforeCloseForm mode, the close that triggered the wait is carried
					// out via isForceExit.
					fr.Enabled = true;
					OxRuntimeScheduler.Enabled = false;
					if (syncEventForm == SyncFormType.BeforeCloseForm) {
						isForceExit = true;
						isCancel = false;
						fr.Close();
					}
					return;
				}
			}
		}

		/// <summary>
		/// Runs the wait after the form has closed, with the halt reason taken from why it closed.
		/// </summary>
		private void owner_AfterCloseForm(object sender,FormClosedEventArgs e) {
			Form fr = sender as Form;
			haltReason = OxForm.GetHaltTaskReason(e.CloseReason);
			externalInit.Execute(fr);
		}

		private void owner_InitSync(object	sender, EventArgs e) {
			if (externalInit != null) {
				Form fr = sender as Form;
				// One box owner is created per Load; FormExiting replaces it when a new close
				// attempt starts.
				ownerMessageBox = WFMessageBoxUtils.NewForm(fr,mBoxStyle);
				switch(syncEventForm) {
					case SyncFormType.BeforShowForm :
						ownerMessageBox.FormClosed += new FormClosedEventHandler(ownerMessageBox_FormClosed);
						fr.FormClosed += new FormClosedEventHandler(owner_FormClosed);
						externalInit.Execute(fr);
						break;
					case SyncFormType.AfterShowForm :
						ownerMessageBox.FormClosed += new FormClosedEventHandler(ownerMessageBox_FormClosed);
						fr.FormClosed += new FormClosedEventHandler(owner_FormClosed);
						externalInit.ExternalExecute(fr);
						break;
					case SyncFormType.AfterCloseForm :
						ownerMessageBox.FormClosed += new FormClosedEventHandler(ownerMessageBox_FormClosed_AfterOwnerClose);
						fr.FormClosed += new FormClosedEventHandler(owner_AfterCloseForm);
						break;
					// This mode needs an OxForm for its FormExiting event, and any other form type
					// throws.
					case SyncFormType.BeforeCloseForm :
						OxForm ox = fr as OxForm;
						if (ox != null) {
							ownerMessageBox.FormClosed += new FormClosedEventHandler(ownerMessageBox_FormClosed_BeforeOwnerExiting);
							ox.FormExiting += new FormExitingEventHandler(oxOwnerForm_FormExiting);
							return;
						} else {
							throw new OxTechnicalException(syncEventForm + " not support. Form is not OxForm");
						}
				}
			}
		}

		/// <summary>
		/// Cancel leaves the form open and re-enabled. Otherwise isForceExit is set so the
		/// following Close passes through oxOwnerForm_FormExiting.
		/// </summary>
		private void ownerMessageBox_FormClosed_BeforeOwnerExiting(object sender, FormClosedEventArgs e) {
			isCancel = (dialogResultMessageBox == DialogResult.Cancel);
			if (SyncScheduleTaskCompleted != null) {
				SyncScheduleTaskCompleted(this,new SyncScheduleTaskCompleted(isCancel,syncType,restoreStateSchedulerTasks));
			}
			if (!isCancel) {
				isForceExit = true;
				owner.Close();
			} else {
				owner.Enabled = true;
			}
		}

		/// <summary>
		/// For a user close that the component did not start, the close is cancelled and the wait
		/// runs with a reset state and a new box owner. Other close reasons proceed without
		/// waiting. A forced close detaches the handler and is allowed.
		/// </summary>
		private void oxOwnerForm_FormExiting(object sender, FormClosingEventArgs e) {
			Form fr = sender as Form;
			if (!isForceExit) {
				isForceExit = false;
				isSyncDo = false;
				dialogResultMessageBox = DialogResult.OK;
				// Removal with a new delegate works because delegates to the same method on the
				// same instance compare equal.
				ownerMessageBox.FormClosed -= new FormClosedEventHandler(ownerMessageBox_FormClosed_BeforeOwnerExiting);
				ownerMessageBox = WFMessageBoxUtils.NewForm(fr,mBoxStyle);
				if (e.CloseReason == CloseReason.UserClosing) {
					ownerMessageBox.FormClosed += new FormClosedEventHandler(ownerMessageBox_FormClosed_BeforeOwnerExiting);
				}
				haltReason = OxForm.GetHaltTaskReason(e.CloseReason);
				if (e.CloseReason == CloseReason.UserClosing) {
					e.Cancel = true;
					externalInit.ExternalExecute(fr);
				}
			}	else {
				ownerMessageBox.FormClosed -= new FormClosedEventHandler(ownerMessageBox_FormClosed_BeforeOwnerExiting);
				e.Cancel = false;
			}
		}
		#endregion

		private void InitializeComponent() {
			this.syncTasksBackgroundWorker = new OxBackgroundWorker();
			this.syncTasksBackgroundWorker.ChoiceCultureInfo = null;
			this.syncTasksBackgroundWorker.CultureInfosBackgroundWorker = BackgroundWorkerCultureInfo.Ux;
			this.syncTasksBackgroundWorker.WorkerReportsProgress = true;
			this.syncTasksBackgroundWorker.WorkerSupportsCancellation = true;
			this.syncTasksBackgroundWorker.DoWork += new DoWorkEventHandler(SyncTasksBackgroundWorker_DoWork);
			this.syncTasksBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.SyncTasksBackgroundWorker_RunWorkerCompleted);
		}

		#region BackGroudWorker
		/// <summary>
		/// Polls every 100 ms. WaitAll returns once no process is left, after disabling the
		/// scheduler. StopAll halts the tasks and returns on the first pass. Any non-OK box result
		/// returns at once.
		/// </summary>
		private void SyncTasksBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			do {
				if (dialogResultMessageBox !=  DialogResult.OK) {return;}
				switch(syncType) {
					case SyncScheduleTaskType.Wait :
						throw new OxNotImplementedException(syncType.ToString());
					case SyncScheduleTaskType.Stop :
						throw new OxNotImplementedException(syncType.ToString());
					case SyncScheduleTaskType.Exit :
						throw new OxNotImplementedException(syncType.ToString());
					case SyncScheduleTaskType.WaitAll:
						if (OxRuntimeScheduler.ProcessCount == 0) {
							OxRuntimeScheduler.Enabled = false;
							return;
						}
						break;
					case SyncScheduleTaskType.StopAll :
						OxRuntimeScheduler.HaltTasks(haltReason);
						OxRuntimeScheduler.Enabled = false;
						return;
					default:
						throw new OxTechnicalException("Unknow Value : " + syncType.ToString());
				}
				Thread.Sleep(100);
			} while (true);
		}

		/// <summary>
		/// Closing the box owner ends the blocking loop in WaitProcess and triggers the FormClosed
		/// handler attached in owner_InitSync.
		/// </summary>
		private void SyncTasksBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			ownerMessageBox.Close();
		}
		#endregion

		/// <summary>
		/// The owner form is already closed in this mode, so only the completion event is raised.
		/// </summary>
		private void ownerMessageBox_FormClosed_AfterOwnerClose(object sender, FormClosedEventArgs e) {
			isCancel = (dialogResultMessageBox == DialogResult.Cancel);
			if (SyncScheduleTaskCompleted != null) {
				SyncScheduleTaskCompleted(this,new SyncScheduleTaskCompleted(isCancel,syncType,restoreStateSchedulerTasks));
			}
		}

		/// <summary>
		/// Cancel closes the owner form, while OK re-enables the form disabled in WaitProcess.
		/// </summary>
		private void ownerMessageBox_FormClosed(object sender, FormClosedEventArgs e) {
			isCancel = (dialogResultMessageBox == DialogResult.Cancel);
			if (SyncScheduleTaskCompleted != null) {
				SyncScheduleTaskCompleted(this,new SyncScheduleTaskCompleted(isCancel,syncType,restoreStateSchedulerTasks));
			}
			if (isCancel) {
				owner.Close();
			} else {
				owner.Enabled = true;
			}
		}
	}

	/// <summary>
	/// Attribut which indicate If Sheduler have to wait to do a task when Wheel have to quit.
	/// </summary>
	/// <code>
	///		[Task()]
	///		[SyncScheduleTask(typeof(TaskClIdWork)
	///			)]
	///		internal sealed class LoadingWorkForm : WaitDialogForm {
	/// </code>
	[AttributeUsage(AttributeTargets.Class,AllowMultiple=false,Inherited=false)]
	public sealed class SyncScheduleTasksAttribute : OxBaseAttribute {
		/// <summary>
		/// Task client types given to the constructor; each must implement the scheduler client
		/// contract.
		/// </summary>
		private Type[] _TypeOfTaskClientArray;
		private bool _SupportsCancellation = true;
		/// <summary>
		/// Get the array of Types Of TaskClient
		/// </summary>
		public Type[] TypeOfTaskClientArray {
			get {return _TypeOfTaskClientArray;}
		}

		/// <summary>
		/// SupportsCancellation
		/// </summary>
		public bool SupportsCancellation {
			get {return _SupportsCancellation;}
			set {_SupportsCancellation = value;}
		}

		/// <param name="typeOfTaskClient">typeof(TaskClIdWork), typeof(TaskClIdWork), ...</param>
		public SyncScheduleTasksAttribute(params Type[] typeOfTaskClient) {
			// An empty or missing type list is rejected before any type is checked. After that,
			// the first type that lacks the contract throws.
			if (!CollectionUtils.IsElementArray(typeOfTaskClient)) {
				throw new OxArgumentException("typeOfTaskClientArray is empty");
			}
			this._TypeOfTaskClientArray = typeOfTaskClient;
			foreach (Type t in _TypeOfTaskClientArray)
				if (!ClassUtils.CheckInterface(t,OxRuntimeScheduler.SchedulerClientContrat,false)) {
					throw new OxInvalidCastException("Invalid task client " + t.FullName + " ("+ OxRuntimeScheduler.SchedulerClientContrat.FullName + ")");
				}
		}
	}

}
