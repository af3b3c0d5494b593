// Stand-in for the DevExpress control suite over WinForms: XtraBars (bar manager, bar items, popup menu), XtraTab, XtraLayout and XtraSplashScreen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command shown in bars and popup menus.</summary>
    public class BarItem : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public bool Enabled { get; set; } = true;
        public Image Glyph { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public BorderStyles Border { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public BarManager Manager { get; set; }
        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick; the sender is the manager, as with a click in a bar.</summary>
        public void PerformClick()
        {
            ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this, null));
        }
    }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    /// <summary>A link to an item, as the designer stores it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
    }

    public class BarItems : List<BarItem>
    {
    }

    public class BarDockControls : List<BarDockControl>
    {
    }

    /// <summary>Holds the items and dock panels of a form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; } = new BarItems();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { foreach (var i in Items) if (i.Manager == null) i.Manager = this; }
    }

    /// <summary>A panel where bars dock (empty here: the program shows no bars).</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl() { Size = Size.Empty; }
        public BarManager Manager { get; set; }
    }

    /// <summary>A popup menu over a ContextMenuStrip, built from its links.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); }
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }

        public ContextMenuStrip CreateMenu()
        {
            var strip = new ContextMenuStrip();
            foreach (var link in LinksPersistInfo)
            {
                if (link.Item.Visibility == BarItemVisibility.Never) continue;
                if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                var item = link.Item;
                var mi = new ToolStripMenuItem(item.Caption, item.Glyph) { Enabled = item.Enabled, ToolTipText = item.Hint };
                mi.Click += (s, e) => item.PerformClick();
                strip.Items.Add(mi);
            }
            strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return strip;
        }

        public void ShowPopup(Point screenPoint)
        {
            Popup?.Invoke(this, EventArgs.Empty);
            CreateMenu().Show(screenPoint);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
    }

    /// <summary>A TabPage with the suite's appearance and tooltip.</summary>
    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            Appearance.PageClient.Changed += (s, e) => AppearanceApply.To(Appearance.PageClient, this);
        }
        public new PageAppearance Appearance { get; } = new PageAppearance();
        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
        public string ToolTip { get { return ToolTipText; } set { ToolTipText = value; } }
        /// <summary>
        /// PageVisible and PageEnabled are only stored in this stub; DevExpress hides or disables
        /// the tab page when they are false.
        /// </summary>
        public bool PageVisible { get; set; } = true;
        public bool PageEnabled { get; set; } = true;
        /// <summary>
        /// Image is only stored in this stub and is not drawn on the tab header, unlike DevExpress.
        /// </summary>
        public Image Image { get; set; }
        public XtraTabControl TabControl => Parent as XtraTabControl;
    }

    /// <summary>Pages of an XtraTabControl, typed as XtraTabPage.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly TabControl.TabPageCollection pages;
        internal XtraTabPageCollection(TabControl owner) { pages = owner.TabPages; }
        public int Count => pages.Count;
        public XtraTabPage this[int index] => (XtraTabPage)pages[index];
        public void Add(XtraTabPage page) { pages.Add(page); }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; pages.Add(p); return p; }
        public void AddRange(XtraTabPage[] pagesToAdd) { pages.AddRange(pagesToAdd); }
        public void Insert(int index, XtraTabPage page) { pages.Insert(index, page); }
        public void Remove(XtraTabPage page) { pages.Remove(page); }
        public void RemoveAt(int index) { pages.RemoveAt(index); }
        public bool Contains(XtraTabPage page) => pages.Contains(page);
        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);
        public void Clear() { pages.Clear(); }
        public void Move(int newPosition, XtraTabPage page)
        {
            pages.Remove(page);
            pages.Insert(Math.Min(Math.Max(0, newPosition), pages.Count), page);
        }
        public IEnumerator<XtraTabPage> GetEnumerator() { foreach (TabPage p in pages) yield return (XtraTabPage)p; }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A TabControl switching XtraTabPages; raises SelectedPageChanging/SelectedPageChanged.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage previous;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// ShowTabHeader is only stored in this stub; DevExpress hides the tab headers when it is
        /// False.
        /// </summary>
        public DefaultBoolean ShowTabHeader { get { return showTabHeader; } set { showTabHeader = value; } }
        DefaultBoolean showTabHeader;
        public TabHeaderLocation HeaderLocation { get { return Alignment == TabAlignment.Bottom ? TabHeaderLocation.Bottom : Alignment == TabAlignment.Left ? TabHeaderLocation.Left : Alignment == TabAlignment.Right ? TabHeaderLocation.Right : TabHeaderLocation.Top; } set { Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top; } }
        public BorderStyles BorderStyle { get; set; }
        public DefaultBoolean MultiLine { get { return Multiline ? DefaultBoolean.True : DefaultBoolean.False; } set { Multiline = value == DefaultBoolean.True; } }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel) return;
            var args = new TabPageChangingEventArgs(SelectedTabPage, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            var prev = previous;
            previous = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (previous == null) previous = SelectedTabPage;
        }

        public void BeginInit() { }
        public void EndInit() { previous = SelectedTabPage; }
    }

    public enum TabHeaderLocation { Top, Bottom, Left, Right }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
}

namespace DevExpress.XtraLayout
{
    /// <summary>A layout container over a Panel.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// LayoutControl here is a plain Panel and positions nothing; DevExpress's LayoutControl
        /// arranges its controls through layout items.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows a splash form of the given type on the UI thread, and closes it.</summary>
    public static class SplashScreenManager
    {
        static Form current;
        public static void ShowForm(Type type) { ShowForm(null, type); }
        /// <summary>
        /// The splash form is created and shown on the calling thread in this stub; DevExpress's
        /// SplashScreenManager runs it on a separate thread.
        /// </summary>
        public static void ShowForm(Form parentForm, Type type)
        {
            CloseForm();
            current = (Form)Activator.CreateInstance(type);
            current.StartPosition = FormStartPosition.CenterScreen;
            current.Show(parentForm);
            current.Refresh();
        }
        /// <summary>
        /// useFadeIn and useFadeOut are ignored in this stub, unlike DevExpress, which fades the
        /// form in and out when they are true.
        /// </summary>
        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut) { ShowForm(parentForm, type); }
        public static void CloseForm() { CloseForm(false); }
        public static void CloseForm(bool throwException)
        {
            if (current == null) { if (throwException) throw new InvalidOperationException("No splash form is shown."); return; }
            current.Close();
            current.Dispose();
            current = null;
        }
        public static bool IsSplashFormVisible => current != null && current.Visible;
    }

    /// <summary>A splash form.</summary>
    public class SplashScreen : DevExpress.XtraEditors.XtraForm
    {
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}
