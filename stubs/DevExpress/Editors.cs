// Stand-in for the DevExpress control suite over WinForms: XtraEditors (forms, buttons, editors, group, progress bars, message box).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum NavigatorButtonsTextLocation { None, Center, Begin, End }

    /// <summary>A Form with the suite's look-and-feel settings.</summary>
    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A UserControl with the suite's look-and-feel settings.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) => AppearanceApply.To(Appearance, this);
        }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A Button with appearance and border style settings.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => AppearanceApply.To(Appearance, this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; FlatStyle = value == BorderStyles.Flat || value == BorderStyles.HotFlat || value == BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard; if (value == BorderStyles.NoBorder) FlatAppearance.BorderSize = 0; }
        }
        BorderStyles buttonStyle;
        public new ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                switch (value)
                {
                    // Only TopCenter, MiddleLeft and MiddleRight place the image in this stub, and
                    // every other value centers it; DevExpress puts the image at each named
                    // position.
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.MiddleLeft: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    default: ImageAlign = ContentAlignment.MiddleCenter; break;
                }
            }
        }
        ImageLocation imageLocation;
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
        /// <summary>
        /// ToolTip is only stored in this stub; DevExpress shows it when the pointer rests on the
        /// button.
        /// </summary>
        public string ToolTip { get; set; }
    }

    /// <summary>
    /// A SimpleButton with an arrow at its right (ShowArrowButton): a click on the arrow raises
    /// ArrowButtonClick and opens the drop-down menu, a click on the face raises Click.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        const int ArrowWidth = 16;
        bool showArrowButton = true, onArrow;
        public object DropDownControl { get; set; }
        public object MenuManager { get; set; }
        public bool ShowArrowButton { get { return showArrowButton; } set { showArrowButton = value; Invalidate(); } }
        public event EventHandler ArrowButtonClick;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            onArrow = ShowArrowButton && e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            onArrow = false;
            base.OnKeyDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (!onArrow)
            {
                base.OnClick(e);
                return;
            }
            onArrow = false;
            ArrowButtonClick?.Invoke(this, EventArgs.Empty);
            ShowDropDown();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowArrowButton) return;
            int x = Width - ArrowWidth, y = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, new[] { new Point(x + 4, y - 2), new Point(x + 12, y - 2), new Point(x + 8, y + 2) });
        }

        public void ShowDropDown()
        {
            var p = new Point(0, Height);
            // Only a PopupMenu or a ContextMenuStrip opens in this stub, and any other
            // DropDownControl shows nothing; DevExpress also accepts a PopupControlContainer.
            if (DropDownControl is XtraBars.PopupMenu pm) pm.ShowPopup(PointToScreen(p));
            else if (DropDownControl is ContextMenuStrip cms) cms.Show(this, p);
        }
    }

    /// <summary>A GroupBox with a caption appearance.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            AppearanceCaption.Changed += (s, e) => AppearanceApply.To(AppearanceCaption, this);
            Appearance.Changed += (s, e) => AppearanceApply.To(Appearance, this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// ShowCaption is only stored in this stub, so the GroupBox keeps its caption; DevExpress
        /// hides the caption when it is false.
        /// </summary>
        public bool ShowCaption { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A Panel with the suite's appearance settings.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get { return bs; } set { bs = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        BorderStyles bs;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A Label with the suite's appearance settings.</summary>
    public class LabelControl : Label
    {
        public LabelControl() { Appearance.Changed += (s, e) => AppearanceApply.To(Appearance, this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Shows a MessageBox and returns the answer.</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// AllowCustomLookAndFeel is only stored in this stub, and the boxes below are plain
        /// MessageBoxes; DevExpress draws its message box with the application's skin.
        /// </summary>
        public static bool AllowCustomLookAndFeel { get; set; }
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        /// <summary>
        /// The lookAndFeel argument is ignored in this stub; DevExpress draws the box with that
        /// skin.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
    }

    #region Editors

    /// <summary>
    /// Base of the editors: a container control holding the WinForms control that edits the value;
    /// EditValue is the edited value, Properties its settings.
    /// </summary>
    public abstract class BaseEdit : Control, ISupportInitialize
    {
        RepositoryItem properties;
        object editValue;
        bool settingValue;

        protected BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            Size = new Size(100, 20);
        }

        protected abstract RepositoryItem CreateRepositoryItem();

        /// <summary>The WinForms control that shows and edits the value.</summary>
        protected Control InnerControl { get; private set; }

        protected void SetInner(Control inner)
        {
            InnerControl = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.TextChanged += (s, e) => { if (!settingValue) OnInnerValueChanged(); };
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.Enter += (s, e) => { AppearanceApply.To(properties.AppearanceFocused, inner); };
            inner.Leave += (s, e) => { ApplyAppearance(); };
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
        }

        public RepositoryItem Properties => properties;

        [Browsable(false)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                var ch = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, ch);
                if (ch.Cancel) return;
                // A handler's change to ch.NewValue is ignored in this stub, which stores the
                // original value; DevExpress stores the changed NewValue.
                editValue = value;
                settingValue = true;
                try { ShowValue(value); } finally { settingValue = false; }
                IsModified = true;
                OnEditValueChanged();
            }
        }

        /// <summary>Reads the value the user typed into the inner control.</summary>
        protected virtual void OnInnerValueChanged()
        {
            if (settingValue) return;
            object v = ReadValue();
            if (Equals(editValue, v)) return;
            editValue = v;
            IsModified = true;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            base.OnTextChanged(EventArgs.Empty);
        }

        protected abstract void ShowValue(object value);
        protected abstract object ReadValue();

        public override string Text
        {
            get { return InnerControl != null ? InnerControl.Text : base.Text; }
            set { if (InnerControl != null) InnerControl.Text = value; else base.Text = value; }
        }

        public bool IsModified { get; set; }
        /// <summary>
        /// ErrorText is only stored in this stub; DevExpress shows an error icon with this text
        /// beside the editor.
        /// </summary>
        public string ErrorText { get; set; }
        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }
        public object MenuManager { get; set; }
        public string ToolTip { get; set; }
        public UserLookAndFeel LookAndFeel => Properties.LookAndFeel;
        public BorderStyles BorderStyle { get { return Properties.BorderStyle; } set { Properties.BorderStyle = value; } }
        /// <summary>
        /// EnterMoveNextControl is only stored in this stub; DevExpress moves focus to the next
        /// control on Enter when it is true.
        /// </summary>
        public bool EnterMoveNextControl { get; set; }
        public bool ShowToolTips { get; set; } = true;

        protected override void OnClick(EventArgs e) { Properties.RaiseClick(this, e); base.OnClick(e); }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        protected virtual void OnPropertiesChanged()
        {
            ApplyAppearance();
            if (InnerControl is TextBoxBase tb) tb.ReadOnly = Properties.ReadOnly;
            else if (InnerControl != null && !(InnerControl is LinkLabel) && !(InnerControl is ProgressBar)) InnerControl.Enabled = !Properties.ReadOnly;
        }

        void ApplyAppearance()
        {
            if (InnerControl != null) AppearanceApply.To(Properties.Appearance, InnerControl);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (InnerControl != null && !Enabled && Properties.AppearanceDisabled.Options.UseBackColor) AppearanceApply.To(Properties.AppearanceDisabled, InnerControl);
            else ApplyAppearance();
        }

        protected override void OnCreateControl() { base.OnCreateControl(); OnPropertiesChanged(); }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); InnerControl?.Focus(); }

        public void SelectAll() { (InnerControl as TextBoxBase)?.SelectAll(); }
        public virtual bool DoValidate() { var e = new CancelEventArgs(); OnValidating(e); return !e.Cancel; }

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
    }

    /// <summary>A one-line text editor over a TextBox.</summary>
    public class TextEdit : BaseEdit
    {
        public TextEdit() { SetInner(CreateTextBox()); }
        protected virtual TextBox CreateTextBox() => new TextBox();
        protected TextBox TextBox => (TextBox)InnerControl;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override void ShowValue(object value) { TextBox.Text = Properties.DisplayFormat.GetDisplayText(value); }
        protected override object ReadValue() { return TextBox.Text; }
        public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
        public int SelectionLength { get { return TextBox.SelectionLength; } set { TextBox.SelectionLength = value; } }
        public string SelectedText { get { return TextBox.SelectedText; } set { TextBox.SelectedText = value; } }
        public void Select(int start, int length) { TextBox.Select(start, length); }
        public void ScrollToCaret() { TextBox.ScrollToCaret(); }
        public void DeselectAll() { TextBox.DeselectAll(); }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var p = Properties;
            // A MaxLength of 0 leaves the TextBox's current limit in place here, while DevExpress
            // reads 0 as no limit.
            if (p.MaxLength > 0) TextBox.MaxLength = p.MaxLength;
            TextBox.CharacterCasing = p.CharacterCasing;
            TextBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            if (p.PasswordChar != '\0') TextBox.PasswordChar = p.PasswordChar;
            TextBox.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            if (p.BorderStyle == BorderStyles.NoBorder) TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() { TextBox.Multiline = true; TextBox.ScrollBars = ScrollBars.Vertical; TextBox.AcceptsReturn = true; Size = new Size(100, 96); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get { return TextBox.Lines; } set { TextBox.Lines = value; } }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox.ScrollBars = Properties.ScrollBars;
            TextBox.WordWrap = Properties.WordWrap;
            TextBox.AcceptsTab = Properties.AcceptsTab;
        }
    }

    /// <summary>A text editor with buttons at its right side.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

        public ButtonEdit()
        {
            Controls.Add(buttonsPanel);
            buttonsPanel.SendToBack();
            Properties.Buttons.CollectionChanged += (s, e) => BuildButtons();
            BuildButtons();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>False where the editor's own WinForms control gives the choice (date, number).</summary>
        protected virtual bool ShowEditorButtons => true;

        void BuildButtons()
        {
            buttonsPanel.Controls.Clear();
            buttonsPanel.Visible = ShowEditorButtons;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var btn = new Button { Text = b.Caption ?? (b.Kind == ButtonPredefines.Ellipsis || b.Kind == ButtonPredefines.Glyph ? "..." : b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown ? "\u25BC" : ""), Width = 22, Margin = Padding.Empty, Dock = DockStyle.Right, Enabled = b.Enabled, Image = b.Image, Tag = b, TabStop = false, Height = Math.Max(18, Height) };
                btn.Click += (s, e) => PerformClick((EditorButton)((Button)s).Tag);
                buttonsPanel.Controls.Add(btn);
            }
        }

        /// <summary>Raises ButtonPressed and ButtonClick (of the edit and of its Properties) for the button.</summary>
        public void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
            ButtonClick?.Invoke(this, e);
            OnButtonClick(e);
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e) { }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            // HideTextEditor only makes the text read-only in this stub; DevExpress hides the text
            // box and shows just the buttons.
            TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
        }
    }

    /// <summary>A numeric editor: the TextBox accepts a decimal number.</summary>
    public class CalcEdit : ButtonEdit
    {
        public CalcEdit() { TextBox.TextAlign = HorizontalAlignment.Right; }
        /// <summary>
        /// No calculator pops up in this stub; DevExpress's CalcEdit opens a drop-down calculator
        /// from its button.
        /// </summary>
        protected override bool ShowEditorButtons => false;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCalcEdit();
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;

        public decimal Value
        {
            get { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); }
            set { EditValue = value; }
        }

        protected override void ShowValue(object value)
        {
            if (value == null || value is DBNull) { TextBox.Text = ""; return; }
            decimal d = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            TextBox.Text = Properties.DisplayFormat.FormatString != "" ? d.ToString(Properties.DisplayFormat.FormatString, CultureInfo.CurrentCulture) : Math.Round(d, Properties.Precision).ToString(CultureInfo.CurrentCulture);
        }

        protected override object ReadValue()
        {
            decimal d;
            if (decimal.TryParse(TextBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return d;
            return TextBox.Text.Trim().Length == 0 ? null : base.EditValue;
        }
    }

    /// <summary>A date editor over a DateTimePicker; a null value unchecks the picker.</summary>
    public class DateEdit : ButtonEdit
    {
        readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };

        public DateEdit()
        {
            Controls.Remove(InnerControl);
            Controls.Add(picker);
            picker.BringToFront();
            picker.ValueChanged += (s, e) => OnInnerValueChanged();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        protected override bool ShowEditorButtons => false;
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override string Text { get { return EditValue is DateTime d ? d.ToShortDateString() : ""; } set { DateTime d; EditValue = DateTime.TryParse(value, out d) ? (object)d : null; } }

        protected override void ShowValue(object value)
        {
            if (value is DateTime d && d >= DateTimePicker.MinimumDateTime && d <= DateTimePicker.MaximumDateTime) { picker.Checked = true; picker.Value = d; }
            else picker.Checked = false;
        }

        protected override object ReadValue() => picker.Checked ? (object)picker.Value : null;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var p = Properties;
            if (p.MinValue > DateTimePicker.MinimumDateTime && p.MinValue < DateTimePicker.MaximumDateTime) picker.MinDate = p.MinValue;
            if (p.MaxValue > DateTimePicker.MinimumDateTime && p.MaxValue < DateTimePicker.MaximumDateTime) picker.MaxDate = p.MaxValue;
            picker.Enabled = !p.ReadOnly;
            if (!string.IsNullOrEmpty(p.Mask.EditMask) && p.Mask.MaskType == Mask.MaskType.DateTime) { picker.Format = DateTimePickerFormat.Custom; picker.CustomFormat = ExpandFormat(p.Mask.EditMask); }
        }

        static string ExpandFormat(string mask)
        {
            var dtf = CultureInfo.CurrentCulture.DateTimeFormat;
            switch (mask) { case "d": return dtf.ShortDatePattern; case "D": return dtf.LongDatePattern; case "t": return dtf.ShortTimePattern; case "T": return dtf.LongTimePattern; case "g": return dtf.ShortDatePattern + " " + dtf.ShortTimePattern; case "G": return dtf.ShortDatePattern + " " + dtf.LongTimePattern; default: return mask; }
        }
    }

    /// <summary>A time editor over a DateTimePicker in time format with up-down buttons.</summary>
    public class TimeEdit : BaseEdit
    {
        readonly DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };

        public TimeEdit()
        {
            SetInner(picker);
            picker.ValueChanged += (s, e) => OnInnerValueChanged();
            base.EditValue = picker.Value;
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        public DateTime Time
        {
            get { return EditValue is DateTime d ? d : picker.Value; }
            set { EditValue = value; }
        }

        /// <summary>The time of the value, whatever its date (one before the picker's first date too).</summary>
        protected override void ShowValue(object value)
        {
            if (value is DateTime d) picker.Value = d >= DateTimePicker.MinimumDateTime && d <= DateTimePicker.MaximumDateTime ? d : picker.Value.Date + d.TimeOfDay;
            else if (value is TimeSpan ts) picker.Value = DateTime.Today + ts;
        }
        /// <summary>The time typed in, on the date of the value.</summary>
        protected override object ReadValue() => EditValue is DateTime d ? d.Date + picker.Value.TimeOfDay : picker.Value;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            string m = Properties.Mask.EditMask;
            if (!string.IsNullOrEmpty(m)) { picker.Format = DateTimePickerFormat.Custom; picker.CustomFormat = m == "t" ? CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern : m == "T" ? CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern : m; }
        }
    }

    /// <summary>A hyperlink over a LinkLabel, its text on one line as the edit keeps it (AutoEllipsis: Mono's LinkLabel wraps it otherwise) and an &amp; shown as typed: a click raises OpenLink, then opens the link unless handled.</summary>
    public class HyperLinkEdit : BaseEdit
    {
        readonly LinkLabel link = new LinkLabel { AutoSize = false, AutoEllipsis = true, UseMnemonic = false, TextAlign = ContentAlignment.MiddleLeft };

        public HyperLinkEdit()
        {
            SetInner(link);
            link.LinkClicked += (s, e) => ShowBrowser();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;

        public event OpenLinkEventHandler OpenLink;

        public void ShowBrowser()
        {
            var e = new OpenLinkEventArgs(EditValue ?? Text);
            Properties.RaiseOpenLink(this, e);
            OpenLink?.Invoke(this, e);
            if (!e.Handled && e.EditValue != null && e.EditValue.ToString().Length > 0)
            {
                try { System.Diagnostics.Process.Start(e.EditValue.ToString()); } catch (Exception) { }
            }
        }

        protected override void ShowValue(object value) { link.Text = string.IsNullOrEmpty(Properties.Caption) ? Convert.ToString(value) : Properties.Caption; }
        protected override object ReadValue() => base.EditValue;
        public override string Text { get { return Convert.ToString(EditValue); } set { EditValue = value; } }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            link.Text = string.IsNullOrEmpty(Properties.Caption) ? Convert.ToString(EditValue) : Properties.Caption;
            if (!Properties.LinkColor.IsEmpty) link.LinkColor = Properties.LinkColor;
        }
    }

    /// <summary>A check box editor; EditValue is a bool.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox();
        public CheckEdit() { SetInner(box); box.CheckedChanged += (s, e) => { OnInnerValueChanged(); CheckedChanged?.Invoke(this, EventArgs.Empty); }; base.EditValue = false; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public bool Checked { get { return box.Checked; } set { box.Checked = value; } }
        public CheckState CheckState { get { return box.CheckState; } set { box.CheckState = value; } }
        public event EventHandler CheckedChanged;
        protected override void ShowValue(object value) { box.Checked = value is bool b && b; }
        protected override object ReadValue() => box.Checked;
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); if (Properties.Caption != null) box.Text = Properties.Caption; }
    }

    /// <summary>A group of radio buttons built from Properties.Items; EditValue is the checked item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = true };
        int selectedIndex = -1;
        bool building;

        public RadioGroup()
        {
            SetInner(panel);
            Properties.Items.CollectionChanged += (s, e) => Build();
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                EditValue = value < 0 ? null : Properties.Items[value].Value;
            }
        }

        void Build()
        {
            building = true;
            try
            {
                panel.Controls.Clear();
                panel.FlowDirection = Properties.Columns > 1 ? FlowDirection.LeftToRight : FlowDirection.TopDown;
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    var item = Properties.Items[i];
                    var rb = new RadioButton { Text = item.Description, Tag = i, AutoSize = true, Enabled = item.Enabled };
                    rb.CheckedChanged += (s, e) =>
                    {
                        var r = (RadioButton)s;
                        if (!building && r.Checked) EditValue = Properties.Items[(int)r.Tag].Value;
                    };
                    panel.Controls.Add(rb);
                }
                ShowValue(EditValue);
            }
            finally { building = false; }
        }

        protected override void ShowValue(object value)
        {
            bool b = building;
            building = true;
            int idx = -1;
            for (int i = 0; i < Properties.Items.Count; i++)
                if (Equals(Properties.Items[i].Value, value)) { idx = i; break; }
            for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == idx;
            building = b;
            if (idx != selectedIndex) { selectedIndex = idx; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override object ReadValue() => selectedIndex < 0 ? null : Properties.Items[selectedIndex].Value;
        public override string Text { get { return selectedIndex < 0 ? "" : Properties.Items[selectedIndex].Description; } set { } }
    }

    /// <summary>A progress bar over a ProgressBar; Position is the value.</summary>
    public class ProgressBarControl : BaseEdit
    {
        protected readonly ProgressBar bar = new ProgressBar();
        public ProgressBarControl() { SetInner(bar); base.EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get { return bar.Value; } set { EditValue = value; } }
        public void Increment(int val) { Position = Math.Min(Properties.Maximum, Math.Max(Properties.Minimum, Position + val)); }
        public void PerformStep() { Increment(Properties.Step); }
        public void ResetText() { }
        protected override void ShowValue(object value)
        {
            int v = value == null || value is DBNull ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
            bar.Value = Math.Min(bar.Maximum, Math.Max(bar.Minimum, v));
            bar.Refresh();
        }
        protected override object ReadValue() => bar.Value;
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            bar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            bar.Step = Properties.Step;
            if (!Properties.StartColor.IsEmpty) bar.ForeColor = Properties.StartColor;
        }
    }

    /// <summary>A progress bar that moves on its own (ProgressBar in marquee style) until Stopped.</summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 100 };
        public MarqueeProgressBarControl() { SetInner(bar); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
        protected override void ShowValue(object value) { }
        protected override object ReadValue() => base.EditValue;
        public override string Text { get { return Convert.ToString(EditValue); } set { EditValue = value; } }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            bar.Style = Properties.Stopped ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
            bar.MarqueeAnimationSpeed = Properties.MarqueeAnimationSpeed;
        }
    }

    #endregion Editors

    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; }
    }

    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }

    /// <summary>Base of the suite's controls that carry a tool tip (here a panel, for the navigator).</summary>
    public class BaseControl : FlowLayoutPanel
    {
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>Navigator shown under a grid: moves the focused row.</summary>
    public class NavigatorBase : BaseControl
    {
        /// <summary>
        /// Buttons are only stored in this stub: the panel draws no navigation buttons and moves no
        /// row, unlike DevExpress's navigator.
        /// </summary>
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public bool ShowToolTips { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Ellipsis, Down, Up, Left, Right, Plus, Minus, Combo, SpinUp, SpinDown, SpinLeft, SpinRight, Close, OK, Delete, Undo, Redo, Search, Clear, DropDown, Glyph }
    public enum ProgressViewStyle { Broken, Solid }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>A button of a ButtonEdit.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        /// <summary>
        /// ToolTip is only stored in this stub and BuildButtons never shows it; DevExpress shows it
        /// over the editor button.
        /// </summary>
        public string ToolTip { get; set; }
        public int Index { get; internal set; }
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Renumber(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Renumber(); }
        protected override void ClearItems() { base.ClearItems(); Renumber(); }
        protected override void SetItem(int index, EditorButton item) { base.SetItem(index, item); Renumber(); }
        void Renumber() { for (int i = 0; i < Count; i++) this[i].Index = i; CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>An item of a RadioGroup: a value and its text.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description;
    }

    public class RadioGroupItemCollection : System.Collections.ObjectModel.Collection<RadioGroupItem>
    {
        public event EventHandler CollectionChanged;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
        public RadioGroupItem GetItemByValue(object value) { foreach (var i in this) if (Equals(i.Value, value)) return i; return null; }
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i; return -1; }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    /// <summary>Input mask settings of a text editor (kept; the TextBox does not enforce them).</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool ShowPlaceHolders { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
    }
}
