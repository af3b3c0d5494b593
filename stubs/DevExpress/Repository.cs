// Stand-in for the DevExpress control suite over WinForms: XtraEditors.Repository (editor settings shared by an editor and grid columns).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; a change raises PropertiesChanged so the editor shows it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        BorderStyles borderStyle;

        public event EventHandler PropertiesChanged;
        protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        public BaseEdit OwnerEdit { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
        /// <summary>
        /// Nothing in this stub ever raises EditValueChanged, unlike DevExpress, which raises it
        /// when the editor's value changes.
        /// </summary>
        public event EventHandler EditValueChanged;
        public event EventHandler Click;
        internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
        /// <summary>
        /// BeginUpdate does nothing in this stub, so each property set between it and EndUpdate
        /// still raises PropertiesChanged at once, unlike DevExpress, which holds change
        /// notifications until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { OnPropertiesChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public int MaxLength { get; set; }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        public int Precision { get; set; } = 6;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        DateTime minValue = DateTime.MinValue, maxValue = DateTime.MaxValue;
        public DateTime MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public DateTime MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        string caption;
        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
        public Color LinkColor { get; set; } = Color.Empty;
        public bool SingleClick { get; set; }
        public event OpenLinkEventHandler OpenLink;
        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) { OpenLink?.Invoke(sender, e); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
    }

    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        bool showTitle;
        Color startColor = Color.Empty, endColor = Color.Empty;
        /// <summary>
        /// ShowTitle and EndColor set their fields without calling OnPropertiesChanged in this
        /// stub, unlike DevExpress, where changing either one updates the editor.
        /// </summary>
        public bool ShowTitle { get { return showTitle; } set { showTitle = value; } }
        public Color StartColor { get { return startColor; } set { startColor = value; OnPropertiesChanged(); } }
        public Color EndColor { get { return endColor; } set { endColor = value; } }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public bool PercentView { get; set; } = true;
        public ProgressKind ProgressKind { get; set; }
        public bool FlowAnimationEnabled { get; set; }
    }

    public enum ProgressKind { Horizontal, Vertical }

    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        int maximum = 100, minimum, step = 10;
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Step { get { return step; } set { step = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
    {
        bool stopped;
        int speed = 100;
        public bool Stopped { get { return stopped; } set { stopped = value; OnPropertiesChanged(); } }
        public int MarqueeAnimationSpeed { get { return speed; } set { speed = value; OnPropertiesChanged(); } }
        public ProgressAnimationMode ProgressAnimationMode { get; set; }
        public int MarqueeWidth { get; set; }
    }

    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>Keeps the repository items that grid columns use as editors.</summary>
    public class PersistentRepository : Component
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { container?.Add(this); }
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>Error provider over the WinForms ErrorProvider.</summary>
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider provider = new ErrorProvider();
        readonly System.Collections.Generic.Dictionary<Control, string> errors = new System.Collections.Generic.Dictionary<Control, string>();

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public DXErrorProvider(ContainerControl parentControl) { ContainerControl = parentControl; }

        public ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }
        public object DataSource { get { return provider.DataSource; } set { provider.DataSource = value; } }
        public string DataMember { get { return provider.DataMember; } set { provider.DataMember = value; } }

        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }
        /// <summary>
        /// The errorType argument is ignored here, so every error shows the standard WinForms
        /// ErrorProvider icon, unlike DevExpress, which shows a different icon for each ErrorType.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (string.IsNullOrEmpty(errorText)) errors.Remove(control); else errors[control] = errorText;
            provider.SetError(control, errorText ?? "");
        }
        public string GetError(Control control) => provider.GetError(control);
        public bool HasErrors => errors.Count > 0;
        public void ClearErrors() { foreach (var c in new System.Collections.Generic.List<Control>(errors.Keys)) provider.SetError(c, ""); errors.Clear(); }
        public void SetIconAlignment(Control control, ErrorIconAlignment value) { provider.SetIconAlignment(control, value); }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Hit information of an editor (which part is under a point).</summary>
    public class EditHitInfo
    {
        public EditHitInfo(Point hitPoint) { HitPoint = hitPoint; }
        public Point HitPoint { get; }
    }
}
