/*
 * Manages one instance per form type: the first request creates and registers the form, and later
 * ones show, restore and focus that same instance. Each form is owned by the caller's main form
 * and takes the component's style properties when ManagedSDIForm is ManagedValues. Its Load, Move,
 * ResizeEnd and FormClosed handlers tie it to OxRegistriesSettingsSDIForm, which applies stored
 * settings on load, records them as the form moves and refreshes them when the form closes and
 * leaves the registry. When the main form is a remoting proxy, forms are created on a dedicated
 * STA thread running its own message loop.
 */
namespace DordeVel.UI
{
    using IxdeNia.Sys;
    using IxdeNia.Sys.ComposantModel;
    using IxdeNia.Sys.ITCRemoting;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;
    using DordeVel.TorreVia;
    using DordeVel.UI.UIInterfaces;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    [DefaultProperty("SaveSettingsSDIForms")]
    public sealed class OxSDIFormComponent : Component
    {
        /// <summary>
        /// Settings per form type, read on Load and when restoring a minimized form, updated on
        /// Move, ResizeEnd and close, and disposed with the component.
        /// </summary>
        private OxRegistriesSettingsSDIForm settingsSDIForm;
        /// <summary>
        /// Wraps FormsClose; Close&lt;T&gt; and CloseAll send their arrays through it instead of
        /// closing directly.
        /// </summary>
        private ITCExternalDelegate _formClose;
        private FormStartPosition defaultStartPosition;
        /// <summary>
        /// Maps a form Type to its open instance; ShowSDIForm adds entries and InnerUnRegistrieForm
        /// removes them when the form closes. Guarded by syncObject.
        /// </summary>
        private Hashtable registriesSDIForm;
        /// <summary>
        /// Guards the registry and the lazy loop thread. Monitor is reentrant, so the Load and
        /// FormClosed handlers, raised on the same thread while Show or Close runs under the lock,
        /// take it again without blocking.
        /// </summary>
        private object syncObject;
        private bool saveSettingsSDIForms;
        private ManagedStyleSDIFormType managedSDIForm;
        private bool minimizeBox;
        private bool maximizeBox;
        private bool showIcon;
        private bool helpButton;
        private FormBorderStyle borderStyle;
        private bool topMost;
        private bool showInTaskbar;
        private bool controlBox;
        /// <summary>
        /// Control owned by the dedicated message-loop thread, null until SDILoop first runs;
        /// Invoke on it runs code on that thread.
        /// </summary>
        private Control sdiLoop;

        public OxSDIFormComponent() : this(null)
        {
        }

        public OxSDIFormComponent(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
            this.InitializeComponent();
        }

        public void Close<T>() where T: Form, new()
        {
            lock (this.syncObject)
            {
                if (this.registriesSDIForm.ContainsKey(typeof(T)))
                {
                    this._formClose.ExternalExecute(CollectionUtils.NewArray<Form>((Form) this.registriesSDIForm[typeof(T)]));
                }
                else
                {
                    // Only a form type that is currently open can be closed by type; one never
                    // shown or already closed throws.
                    throw new OxTechnicalException(typeof(T).FullName + " no registry form");
                }
            }
        }

        public void CloseAll()
        {
            lock (this.syncObject)
            {
                // The open forms are copied under the lock; see InnerCloseAll for why a copy is
                // needed.
                this._formClose.ExternalExecute(CollectionUtils.CopyToArray<Form>(this.registriesSDIForm.Values));
            }
        }

        private void CurrentDomain_DomainUnload(object sender, EventArgs e)
        {
            // The windows' own thread closes them and ends its loop.
            if (this.sdiLoop != null)
            {
                this.sdiLoop.Invoke(new MethodInvoker(delegate() { this.InnerCloseAll(); Application.ExitThread(); }));
                return;
            }
            // With no loop thread, the forms are closed on whichever thread raises DomainUnload.
            this.InnerCloseAll();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Disposes the settings registry and with it every stored OxSettingsSDIForm.
                    this.settingsSDIForm.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// arg must be a Form[]; any other argument type fails the cast, and the forms are closed
        /// in array order.
        /// </summary>
        public void FormsClose(object arg)
        {
            foreach (Form form in (Form[]) arg)
            {
                form.Close();
            }
        }

        /// <summary>
        /// Centers over a visible owner: an owner at (100, 50) sized 800x600 and a 400x300 form
        /// give (300, 200), and integer division drops half pixels. Owner must be set.
        /// </summary>
        private System.Drawing.Point GetCenterLocation(Form sdiForm)
        {
            if (sdiForm.Owner.Visible)
            {
                int num = sdiForm.Owner.Top + ((sdiForm.Owner.Height - sdiForm.Height) / 2);
                return new System.Drawing.Point(sdiForm.Owner.Left + ((sdiForm.Owner.Width - sdiForm.Width) / 2), num);
            }
            // With a hidden owner, the form switches to CenterScreen and is centered on the
            // primary screen: a 1920x1080 screen and a 400x300 form give (760, 390).
            sdiForm.StartPosition = FormStartPosition.CenterScreen;
            return new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width / 2) - (sdiForm.Width / 2), (Screen.PrimaryScreen.Bounds.Height / 2) - (sdiForm.Height / 2));
        }

        /// <summary>
        /// Sets the defaults that the property attributes declare (CenterScreen, FixedToolWindow,
        /// DefaultValues and saving on), leaving the other style flags false, and hooks
        /// DomainUnload so open forms are closed when this domain unloads.
        /// </summary>
        private void InitializeComponent()
        {
            this.defaultStartPosition = FormStartPosition.CenterScreen;
            this.registriesSDIForm = new Hashtable();
            this.syncObject = new object();
            this._formClose = new ITCExternalDelegate(this.FormsClose);
            this.borderStyle = FormBorderStyle.FixedToolWindow;
            this.managedSDIForm = ManagedStyleSDIFormType.DefaultValues;
            this.settingsSDIForm = new OxRegistriesSettingsSDIForm();
            this.saveSettingsSDIForms = true;
            AppDomain.CurrentDomain.DomainUnload += new EventHandler(this.CurrentDomain_DomainUnload);
        }

        private void InnerCloseAll()
        {
            lock (this.syncObject)
            {
                // Each Close raises FormClosed, whose handler re-enters the lock and removes its
                // entry, so the loop runs over a copy instead of the live Hashtable values.
                this.FormsClose(CollectionUtils.CopyToArray<Form>(this.registriesSDIForm.Values));
            }
        }

        private Form InnerNewForm(Form owner, Type typeofForm, System.Windows.Forms.FormStartPosition defaultPosition)
        {
            // Rejects types not derived from Form before creating anything.
            if (!ClassUtils.ClassIs(typeof(Form), typeofForm))
            {
                throw new OxInvalidCastException(typeofForm.FullName + " not " + typeof(Form).Name);
            }
            Form child = (Form) ClassUtils.NewInstance(typeofForm, true);
            this.SetValueForm(owner, child, defaultPosition);
            return child;
        }

        private T InnerNewForm<T>(Form owner, System.Windows.Forms.FormStartPosition defaultPosition) where T: Form, new()
        {
            // The new() constraint guarantees a public parameterless constructor, so no type check
            // is needed here.
            T child = Activator.CreateInstance<T>();
            this.SetValueForm(owner, child, defaultPosition);
            return child;
        }

        /// <summary>
        /// Detaches all four handlers so the closed form no longer calls into this component, then
        /// removes its type so the next ShowSDIForm creates a fresh instance.
        /// </summary>
        private void InnerUnRegistrieForm(Form sdiForm)
        {
            Type key = sdiForm.GetType();
            sdiForm.FormClosed -= new FormClosedEventHandler(this.SDIForm_FormClosed);
            sdiForm.Load -= new EventHandler(this.SDIForm_Load);
            sdiForm.Move -= new EventHandler(this.SDIForm_RefreshSetting);
            sdiForm.ResizeEnd -= new EventHandler(this.SDIForm_RefreshSetting);
            this.registriesSDIForm.Remove(key);
            // A tracked form gets a final settings refresh as it closes, whatever
            // SaveSettingsSDIForms says; a form never moved or resized has no entry, so nothing is
            // stored.
            if (this.settingsSDIForm.ContainsSettingsSDIForm(sdiForm))
            {
                this.settingsSDIForm.RefreshSettingsSDIForm(sdiForm);
            }
        }

        private void SDIForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            lock (this.syncObject)
            {
                this.InnerUnRegistrieForm((Form) sender);
            }
        }

        private void SDIForm_Load(object sender, EventArgs e)
        {
            lock (this.syncObject)
            {
                Form sdiForm = sender as Form;
                // Stored settings win when saving is on and the type has an entry, with the
                // centered location passed as the fallback; otherwise CenterParent is computed
                // here, and any other start position is left to WinForms.
                if (this.saveSettingsSDIForms && this.settingsSDIForm.ContainsSettingsSDIForm(sender.GetType()))
                {
                    this.settingsSDIForm.AppliedSettingsSDIForm(sdiForm, this.GetCenterLocation(sdiForm));
                }
                else if (this.defaultStartPosition == FormStartPosition.CenterParent)
                {
                    sdiForm.Location = this.GetCenterLocation(sdiForm);
                }
                // These are hooked only after placement, so the positioning done above does not
                // itself trigger SDIForm_RefreshSetting.
                sdiForm.Move += new EventHandler(this.SDIForm_RefreshSetting);
                sdiForm.ResizeEnd += new EventHandler(this.SDIForm_RefreshSetting);
            }
        }

        private void SDIForm_RefreshSetting(object sender, EventArgs e)
        {
            if (this.saveSettingsSDIForms)
            {
                Type typeOfSDIForm = sender.GetType();
                // The first Move or ResizeEnd creates the entry from the form and later ones
                // update it; with saving off, nothing is recorded.
                if (!this.settingsSDIForm.ContainsSettingsSDIForm(typeOfSDIForm))
                {
                    this.settingsSDIForm.AddSettingsSDIForm((Form) sender);
                }
                else
                {
                    this.settingsSDIForm.RefreshSettingsSDIForm((Form) sender);
                }
            }
        }

        public Form ShowSDIForm(IWindowsFormService serviceComponent, Type typeofForm)
        {
            return this.ShowSDIForm(serviceComponent, typeofForm, this.defaultStartPosition);
        }

        public Form ShowSDIForm(IWindowsFormService serviceComponent, Type typeofForm, FormStartPosition startPosition)
        {
            if (typeofForm == null)
            {
                throw new OxArgumentNullException("typeofForm");
            }
            if (serviceComponent == null)
            {
                throw new OxArgumentNullException("serviceComponent");
            }
            // Arguments are checked in this order, so a null type is reported before a null
            // service.
            if (serviceComponent.MainForm == null)
            {
                throw new OxArgumentNullException("serviceComponent.MainForm");
            }
            // The main window of another domain (a proxy): under Mono its message loop reaches no
            // window of this domain, so this domain's windows run on a thread of their own.
            if (ITCRemotingServicesHelper.IsProxy(serviceComponent.MainForm) && this.SDILoop().InvokeRequired)
            {
                // Re-runs this overload on the loop thread, where InvokeRequired is false, so the
                // call falls through to the creation below and the form belongs to that thread;
                // the caller blocks until it is returned.
                return (Form) this.sdiLoop.Invoke(new Func<IWindowsFormService, Type, FormStartPosition, Form>(this.ShowSDIForm), serviceComponent, typeofForm, startPosition);
            }
            Form child;
            lock (this.syncObject)
            {
                // Keyed by the requested type; an open type reuses its instance instead of
                // creating another.
                if (!this.registriesSDIForm.Contains(typeofForm))
                {
                    child = this.InnerNewForm(serviceComponent.MainForm, typeofForm, startPosition);
                    // Load and FormClosed are hooked at creation, and Move and ResizeEnd later in
                    // SDIForm_Load.
                    child.FormClosed += new FormClosedEventHandler(this.SDIForm_FormClosed);
                    child.Load += new EventHandler(this.SDIForm_Load);
                    this.registriesSDIForm[typeofForm] = child;
                }
                else
                {
                    child = (Form) this.registriesSDIForm[typeofForm];
                }
                if (!child.Visible)
                {
                    child.Show();
                }
                // A minimized form is restored from its stored settings when saving is on and an
                // entry exists, otherwise by setting Normal.
                if (child.WindowState == FormWindowState.Minimized)
                {
                    if (this.saveSettingsSDIForms && this.settingsSDIForm.ContainsSettingsSDIForm(child))
                    {
                        this.settingsSDIForm.AppliedSettingsSDIForm(child, this.GetCenterLocation(child));
                    }
                    else
                    {
                        child.WindowState = FormWindowState.Normal;
                    }
                }
                child.Focus();
                child.BringToFront();
            }
            return child;
        }

        /// <summary>
        /// The control of the thread whose message loop runs the windows of this domain, started at
        /// the first call.
        /// </summary>
        private Control SDILoop()
        {
            // Under the lock only the first caller starts the thread; later calls get the same
            // control.
            lock (this.syncObject)
            {
                if (this.sdiLoop == null)
                {
                    using (ManualResetEvent ready = new ManualResetEvent(false))
                    {
                        // The thread creates the control and its handle, so Invoke can reach it,
                        // before signalling, then runs its message loop until
                        // Application.ExitThread.
                        Thread loop = new Thread(delegate() { this.sdiLoop = new Control(); this.sdiLoop.CreateControl(); ready.Set(); Application.Run(); });
                        loop.IsBackground = true;
                        // WinForms windows need a single-threaded apartment, and the background
                        // flag keeps this thread from holding the process open.
                        loop.SetApartmentState(ApartmentState.STA);
                        loop.Start();
                        // The wait ensures sdiLoop is assigned before it is returned; the event is
                        // disposed once the wait ends.
                        ready.WaitOne();
                    }
                }
                return this.sdiLoop;
            }
        }

        public T ShowSDIForm<T>(IWindowsFormService serviceComponent) where T: Form, new()
        {
            return this.ShowSDIForm<T>(serviceComponent, this.defaultStartPosition);
        }

        public T ShowSDIForm<T>(Form owner) where T: Form, new()
        {
            return this.ShowSDIForm<T>(owner, this.defaultStartPosition);
        }

        public T ShowSDIForm<T>(IWindowsFormService serviceComponent, System.Windows.Forms.FormStartPosition startPosition) where T: Form, new()
        {
            if (serviceComponent == null)
            {
                throw new OxArgumentNullException("serviceComponent");
            }
            if (serviceComponent.MainForm == null)
            {
                throw new OxArgumentNullException("serviceComponent.MainForm");
            }
            // Unlike the Type overload, the generic overloads never switch to the loop thread and
            // create the form on the calling thread.
            return this.ShowSDIForm<T>(serviceComponent.MainForm, startPosition);
        }

        public T ShowSDIForm<T>(Form owner, System.Windows.Forms.FormStartPosition startPosition) where T: Form, new()
        {
            lock (this.syncObject)
            {
                T local;
                if (!this.registriesSDIForm.Contains(typeof(T)))
                {
                    local = this.InnerNewForm<T>(owner, startPosition);
                    local.FormClosed += new FormClosedEventHandler(this.SDIForm_FormClosed);
                    local.Load += new EventHandler(this.SDIForm_Load);
                    this.registriesSDIForm[typeof(T)] = local;
                }
                else
                {
                    local = (T) this.registriesSDIForm[typeof(T)];
                }
                if (!local.Visible)
                {
                    local.Show();
                }
                if (local.WindowState == FormWindowState.Minimized)
                {
                    if (this.saveSettingsSDIForms && this.settingsSDIForm.ContainsSettingsSDIForm(local))
                    {
                        this.settingsSDIForm.AppliedSettingsSDIForm(local, this.GetCenterLocation(local));
                    }
                    else
                    {
                        local.WindowState = FormWindowState.Normal;
                    }
                }
                local.Focus();
                local.BringToFront();
                return local;
            }
        }

        private void SetValueForm(Form owner, Form child, System.Windows.Forms.FormStartPosition defaultPosition)
        {
            // A remoting proxy owner must implement IOxForm, otherwise this throws before the
            // owner is assigned.
            if (ITCRemotingServicesHelper.IsProxy(owner) && !(owner is IOxForm))
            {
                throw new OxInvalidCastException("owner (" + owner.GetType().FullName + ") is not " + typeof(IOxForm).FullName);
            }
            child.Owner = owner;
            child.StartPosition = defaultPosition;
            // The style properties are copied only at creation and only under ManagedValues, so
            // later changes do not reach open forms, and DefaultValues keeps each form's own
            // settings.
            if (this.managedSDIForm == ManagedStyleSDIFormType.ManagedValues)
            {
                child.TopMost = this.topMost;
                child.ShowInTaskbar = this.showInTaskbar;
                child.MinimizeBox = this.minimizeBox;
                child.MaximizeBox = this.maximizeBox;
                child.HelpButton = this.helpButton;
                child.ShowIcon = this.showIcon;
                child.FormBorderStyle = this.borderStyle;
                child.ControlBox = this.controlBox;
            }
        }

        /// <summary>
        /// Used by the overloads without a start position; CenterParent also makes SDIForm_Load
        /// center the form over its owner.
        /// </summary>
        [Category("Ox.Comportment"), DefaultValue(FormStartPosition.CenterScreen), Localizable(false), Bindable(true)]
        public FormStartPosition DefaultStartPosition
        {
            get
            {
                return this.defaultStartPosition;
            }
            set
            {
                this.defaultStartPosition = value;
            }
        }

        /// <summary>
        /// Like the other style properties, this is applied only when ManagedSDIForm is
        /// ManagedValues.
        /// </summary>
        [DefaultValue(false), Bindable(true), Category("Ox.StyleSDIForm"), Localizable(false)]
        public bool ControlBox
        {
            get
            {
                return this.controlBox;
            }
            set
            {
                this.controlBox = value;
            }
        }

        [Category("Ox.StyleSDIForm"), Bindable(true), Localizable(false), DefaultValue(FormBorderStyle.FixedToolWindow)]
        public FormBorderStyle BorderStyle
        {
            get
            {
                return this.borderStyle;
            }
            set
            {
                this.borderStyle = value;
            }
        }

        [DefaultValue(false), Category("Ox.StyleSDIForm"), Localizable(false)]
        public bool HelpButton
        {
            get
            {
                return this.helpButton;
            }
            set
            {
                this.helpButton = value;
            }
        }

        [DefaultValue(false), Localizable(false), Category("Ox.StyleSDIForm"), Bindable(true)]
        public bool MaximizeBox
        {
            get
            {
                return this.maximizeBox;
            }
            set
            {
                this.maximizeBox = value;
            }
        }

        [DefaultValue(false), Bindable(true), Localizable(false), Category("Ox.StyleSDIForm")]
        public bool MinimizeBox
        {
            get
            {
                return this.minimizeBox;
            }
            set
            {
                this.minimizeBox = value;
            }
        }

        /// <summary>
        /// Read in SetValueForm to choose between the component's style properties (ManagedValues)
        /// and each form's own (DefaultValues).
        /// </summary>
        [Bindable(true), DefaultValue(ManagedStyleSDIFormType.DefaultValues), Category("Ox.StyleSDIForm"), Localizable(false)]
        public ManagedStyleSDIFormType ManagedSDIForm
        {
            get
            {
                return this.managedSDIForm;
            }
            set
            {
                this.managedSDIForm = value;
            }
        }

        /// <summary>
        /// Turning this off stops stored settings being applied on Load and restore, and stops
        /// recording on Move and ResizeEnd; a closing form that already has an entry is still
        /// refreshed.
        /// </summary>
        [DefaultValue(true), Category("Ox.SettingsSDIForm"), Bindable(true), Localizable(false)]
        public bool SaveSettingsSDIForms
        {
            get
            {
                return this.saveSettingsSDIForms;
            }
            set
            {
                this.saveSettingsSDIForms = value;
            }
        }

        [Bindable(true), Category("Ox.StyleSDIForm"), Localizable(false), DefaultValue(false)]
        public bool ShowIcon
        {
            get
            {
                return this.showIcon;
            }
            set
            {
                this.showIcon = value;
            }
        }

        [Category("Ox.StyleSDIForm"), Bindable(true), Localizable(false), DefaultValue(FormBorderStyle.FixedToolWindow)]
        public bool ShowInTaskbar
        {
            get
            {
                return this.showInTaskbar;
            }
            set
            {
                this.showInTaskbar = value;
            }
        }

        [Bindable(true), Category("Ox.StyleSDIForm"), Localizable(false), DefaultValue(FormBorderStyle.FixedToolWindow)]
        public bool TopMost
        {
            get
            {
                return this.topMost;
            }
            set
            {
                this.topMost = value;
            }
        }
    }
}
