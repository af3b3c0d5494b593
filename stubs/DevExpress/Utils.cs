// Stand-in for the DevExpress control suite over WinForms: Utils, LookAndFeel and Data (appearances, options, enums).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    /// <summary>Format of a displayed value (FormatType and format string).</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f) return f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours, font and text layout of a painted element.</summary>
    public class AppearanceObject
    {
        public event EventHandler Changed;
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        /// <summary>
        /// Setting BorderColor here neither turns on Options.UseBorderColor nor raises Changed,
        /// unlike DevExpress, whose setter turns that flag on.
        /// </summary>
        public Color BorderColor { get; set; }
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; OnChanged(); } }
        public Image Image { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>The control's own handing on of an appearance to a WinForms control.</summary>
    internal static class AppearanceApply
    {
        internal static void To(AppearanceObject a, System.Windows.Forms.Control c)
        {
            if (a == null || c == null) return;
            // A transparent color that the WinForms control does not take (a ProgressBar) leaves its own.
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty)
                try { c.BackColor = a.BackColor; } catch (ArgumentException) { }
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) c.ForeColor = a.ForeColor;
            if (a.Options.UseFont && a.Font != null) c.Font = a.Font;
        }
    }

    public class ToolTipController : Component
    {
        /// <summary>
        /// Only IconType is kept and no hints are ever shown, unlike DevExpress, whose controller
        /// displays tooltips for the controls bound to it.
        /// </summary>
        public ToolTipIconType IconType { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, Cycle, PingPong }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>An item of a context menu shown over a view.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public bool Checked { get; set; }
    }

    public class DXMenuItemCollection : System.Collections.ObjectModel.Collection<DXMenuItem>
    {
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        /// <summary>Builds the WinForms menu that shows these items.</summary>
        public System.Windows.Forms.ContextMenuStrip ToContextMenuStrip()
        {
            var strip = new System.Windows.Forms.ContextMenuStrip();
            Fill(strip.Items, Items);
            return strip;
        }

        static void Fill(System.Windows.Forms.ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (var item in items)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && target.Count > 0) target.Add(new System.Windows.Forms.ToolStripSeparator());
                var mi = new System.Windows.Forms.ToolStripMenuItem(item.Caption, item.Image) { Enabled = item.Enabled, Tag = item };
                if (item is DXMenuCheckItem ck) mi.Checked = ck.Checked;
                var local = item;
                mi.Click += (s, e) => { if (local is DXMenuCheckItem c) c.Checked = !c.Checked; local.PerformClick(); };
                if (item is DXSubMenuItem sub) Fill(mi.DropDownItems, sub.Items);
                target.Add(mi);
            }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Look and feel settings (kept; WinForms draws in its own style).</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        /// <summary>
        /// Only the name is stored and no control is repainted, unlike DevExpress, where this call
        /// switches painting to the named skin.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Data
{
    public enum CollectionChangeAction { Add, Remove, Refresh }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
