/*
 * Ties a WinForms component (a menu strip or a tool-strip item, through the subclasses) to a
 * plug-in command id and fills it with menu entries built from plug-in command trees. The
 * building, the property access and the emptiness test are left to subclass hooks. The class
 * itself keeps the id, an optional sub entry that holds the entries, and the list of built nodes.
 * AddChildCommandId builds entries and shows the sub entry or the component, and the Disposed
 * events of nodes, sub entries and trees hide or drop them again. Changing UId or CreateSubEntry
 * re-evaluates whether a sub entry exists, and disposing the wrapped component disposes this item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Threading;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.ITCRemoting;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace DordeVel.OxPlugIn
{
    /// <summary>
    /// Item is the wrapped component. TSubEntry is the type created both for the optional sub entry
    /// and for the per-assembly group entries, and new() lets the class create those itself.
    /// Equality, hashing, ordering and ToString all go through UId only.
    /// </summary>
    [Serializable, ToolboxItem(false),
    TypeConverter(typeof(ITCDisplayValueExpandableConverter)),
    ITCDisplayValueExpandableObjectConverter("PluginIdItem")]
    internal abstract class OxPluginIdItem<Item, TSubEntry> : OxObject, IOxCommandId, IComparable, IITCSyncClasse, _IOxPluginIdItem, IOxPluginIdItem
        where Item : IComponent
        where TSubEntry : IComponent, new()
    {
        #region field

        /// <summary>
        /// Guid.Empty means no id is assigned yet; IsEmpty and IsAddtionnalMenu test for it.
        /// </summary>
        private Guid _UID;
        /// <summary>
        /// Raw flag. The IsAddtionnalMenu getter also requires info and a non-empty id, but the add
        /// and disposal paths below read this field directly.
        /// </summary>
        private bool isAddtionnalMenu;
        private Item component;
        private Guid menuGroup;
        /// <summary>
        /// Replaced as a whole on each UId change; the property setter frees the previous instance.
        /// </summary>
        private OxPluginIdInfoItem _CommandIdInfo;
        private bool createSubEntry;
        /// <summary>
        /// Not serialized, so a deserialized item has no sub entry until _CreateSubEntry runs
        /// again.
        /// </summary>
        [NonSerialized]
        private TSubEntry _SubEntry;
        /// <summary>
        /// Created lazily by SyncRoot, so it is rebuilt on first use after deserialization too.
        /// </summary>
        [NonSerialized]
        private object _syncRoot;
        /// <summary>
        /// Holds the menu nodes built for this item. Each one is added under the lock in AddNode
        /// and removed when it raises ExpliciteDisposed, and its count decides whether the sub
        /// entry is shown.
        /// </summary>
        [NonSerialized]
        private ITCList<IITCObject> nodes;
        private bool _IgnoredNodesContainer;
        private bool isDefaultContainer;
        /// <summary>
        /// Holds one _TreeContainer per group entry built under GroupByAssembly. The entries add
        /// themselves in their constructor and remove themselves when disposed, and the constructor
        /// wraps the list for synchronized access.
        /// </summary>
        [NonSerialized]
        private IITCList<_TreeContainer<TSubEntry>> _GroupByContainers;
        private GroupByAssemblyDisplayMode _GroupByAssemblyDisplay;
        private bool _GroupByAssembly;
        #endregion

        #region function

        /// <summary>
        /// Subclass hook that builds the menu entry for one command node, with its children, under
        /// container. SetChildCommandId calls it once per node.
        /// </summary>
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.MenuStrip.#set_Text(System.String)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.MenuStrip.#set_Visible(System.Boolean)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.MenuStrip.#get_Text()")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.MenuStrip.#get_Visible()")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#set_Text(System.String)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#set_Visible(System.Boolean)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#set_ToolTipText(System.String)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#get_Text()")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#get_Visible()")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#get_ToolTipText()")]
        protected abstract void DoSetChildCommandId(IComponent container, IOxTreeCommandId tree, IOxCommandIdNode commandId);

        /// <summary>
        /// Reads a property of a sub entry or group entry; the tool-strip subclass throws for any
        /// property it does not handle.
        /// </summary>
        protected abstract T SubEntryGetValue<T>(TSubEntry subEntry, ComponentProperty property);

        /// <summary>
        /// Writes Text, Visible or ToolTip on a sub entry; AddChildCommandId, Refresh and the
        /// visibility rules all go through it.
        /// </summary>
        protected abstract void SubEntrySetValue(TSubEntry subEntry, ComponentProperty property, object value);

        /// <summary>
        /// Writes a property of the wrapped component. The ToolStripItem subclass ignores a null
        /// component, and the MenuStrip subclass ignores ToolTip.
        /// </summary>
        protected abstract void ComponentSetValue(Item component, ComponentProperty property, object value);

        /// <summary>
        /// Reads a property of the wrapped component; the Visible property relies on it.
        /// </summary>
        protected abstract T ComponentGetValue<T>(Item component, ComponentProperty property);

        /// <summary>
        /// Builds one node, then shows the sub entry once at least one node exists, since
        /// _CreateSubEntry leaves it hidden. node_ExpliciteDisposed hides it again when the count
        /// falls back to zero.
        /// </summary>
        private void SetChildCommandId(IComponent container, IOxTreeCommandId tree, IOxCommandIdNode commandIdNode)
        {
            this.DoSetChildCommandId(container, tree, commandIdNode);
            if (this.IsSubEntry && this.nodes.Count > 0)
            {
                this.SubEntrySetValue(this.SubEntry, ComponentProperty.Visible, true);
            }
        }
        #endregion

        #region propriete

        [Browsable(false)]
        public bool Visible
        {
            // Both accessors address the wrapped component, not the sub entry.
            get { return ComponentGetValue<bool>(this.component, ComponentProperty.Visible); }
            set { ComponentSetValue(this.component, ComponentProperty.Visible, value); }
        }
        #endregion

        /// <summary>
        /// Runs when a tracked node is disposed. It drops the node and hides the sub entry once no
        /// node is left; for an additional menu it also hides the component when no entries remain.
        /// The null checks cover ExpliciteDispose, which clears nodes before disposing the nodes it
        /// took out.
        /// </summary>
        private void node_ExpliciteDisposed(object sender, EventArgs e)
        {
            if (this.nodes != null)
            {
                this.nodes.Extract((IITCObject)sender);
            }
            if (this.IsSubEntry && this.nodes != null && this.nodes.Count <= 0)
            {
                this.SubEntrySetValue(this.SubEntry, ComponentProperty.Visible, false);
            }
            if (this.isAddtionnalMenu)
            {
                // An emptied sub entry is still one of the component's items, so delta 1 leaves it
                // out of the count; otherwise delta is 0. For example, a menu strip whose only
                // item is that sub entry gives 1 - 1 = 0 and counts as empty.
                if (this.ContainerIsEmpty((this.IsSubEntry && this.nodes != null && this.nodes.Count <= 0) ? 1 : 0))
                {
                    this.ComponentSetValue(this.component, ComponentProperty.Visible, false);
                }
            }
        }
        /// <summary>
        /// True when the component has no entries left once delta of its items are not counted.
        /// </summary>
        protected abstract bool ContainerIsEmpty(int delta);

        /// <summary>
        /// The handler is subscribed before the node is added, so a node disposed later is taken
        /// off the list. The lock is SyncRoot.
        /// </summary>
        protected void AddNode(IITCObject node)
        {
            lock (this.SyncRoot)
            {
                node.ExpliciteDisposed += new EventHandler(this.node_ExpliciteDisposed);
                this.nodes.Add(node);
            }
        }

        /// <summary>
        /// Attaches a freshly created TSubEntry under container; it serves both the item's own sub
        /// entry and each per-assembly group entry.
        /// </summary>
        protected abstract void DoCreateSubEntry(IComponent container, TSubEntry subEntry);

        /// <summary>
        /// Subclass step run at the end of Refresh, after the text, tooltip and visibility have
        /// been written to the sub entry.
        /// </summary>
        protected abstract void DoRefresh();

        /// <summary>
        /// Adds the entries of one command tree under the sub entry if one exists, else under the
        /// component. With GroupByAssembly they go under a new group entry for this tree, placed
        /// inside that target.
        /// </summary>
        internal void AddChildCommandId(IOxTreeCommandId tree, IOxCommandIdNode[] commandIdNodes)
        {
            IComponent container;
            if (_SubEntry != null)
            {
                container = this._SubEntry;
            }
            else
            {
                container = this.component;
            }
            if (GroupByAssembly)
            {
                // A new group entry is created on every call, so each added tree gets its own
                // entry.
                TSubEntry sub = new TSubEntry();
                DoCreateSubEntry(container, sub);
                // Only the source of the text differs between modes; the tooltip always comes from
                // the loader information. CallBack and any unlisted value throw.
                switch (this._GroupByAssemblyDisplay)
                {
                    case GroupByAssemblyDisplayMode.Title:
                        this.SubEntrySetValue(sub, ComponentProperty.Text, tree.Loader.SetupInformation.Title);
                        this.SubEntrySetValue(sub, ComponentProperty.ToolTip,
                                              tree.Loader.Information.ToolTip);
                        break;
                    case GroupByAssemblyDisplayMode.ApplicationName:
                        this.SubEntrySetValue(sub, ComponentProperty.Text, tree.Loader.SetupInformation.ApplicationName);
                        this.SubEntrySetValue(sub, ComponentProperty.ToolTip,
                                              tree.Loader.Information.ToolTip);
                        break;
                    case GroupByAssemblyDisplayMode.AssemblyTitle:
                        this.SubEntrySetValue(sub, ComponentProperty.Text, tree.Loader.Information.Text);
                        this.SubEntrySetValue(sub, ComponentProperty.ToolTip,
                                              tree.Loader.Information.ToolTip);
                        break;
                    case GroupByAssemblyDisplayMode.CallBack:
                        throw new OxNotImplementedException(this._GroupByAssemblyDisplay.ToString());
                    default:
                        throw new OxArgumentException("unknow : " + _GroupByAssemblyDisplay.ToString());
                }
                container = sub;
                // The object is not kept in a local. Its constructor adds it to _GroupByContainers
                // and hooks the Disposed events of the tree and the group entry, which later
                // dispose it.
                new _TreeContainer<TSubEntry>(this._GroupByContainers, tree, sub);
            }
            foreach (IOxCommandIdNode commandIdNode in commandIdNodes)
            {
                this.SetChildCommandId(container, tree, commandIdNode);
            }
            // Once entries have been added, an additional menu's component is shown;
            // node_ExpliciteDisposed hides it again when it empties.
            if (this.isAddtionnalMenu)
            {
                this.ComponentSetValue(this.component, ComponentProperty.Visible, true);
            }
            return;
        }

        /// <summary>
        /// The nodes are taken out and the list is released before they are disposed. If a disposed
        /// node raises ExpliciteDisposed, node_ExpliciteDisposed then finds nodes null and skips
        /// the removal. The finally block runs the base disposal even if a step throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                IITCObject[] objs = this.nodes.Extract();
                ClassUtils.FreeAndNull(ref this.nodes);
                CollectionUtils.DisposeAll(objs);
                this._CommandIdInfo = null;
                this._GroupByContainers.Dispose();
                this._GroupByContainers = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #region property

        [Localizable(false),
         Bindable(false),
         Browsable(true),
         Category("OxPlugInSetting")]
        public bool IsDefaultContainer
        {
            get { return this.isDefaultContainer; }
            set { this.isDefaultContainer = value; }
        }

        [Localizable(false),
         Bindable(false),
         Browsable(true),
         Category("OxPlugInSetting")]
        public GroupByAssemblyDisplayMode GroupByAssemblyDisplay
        {
            get { return this._GroupByAssemblyDisplay; }
            set { this._GroupByAssemblyDisplay = value; }
        }

        [Localizable(false),
         Bindable(false),
         Browsable(true),
         Category("OxPlugInSetting")]
        public bool GroupByAssembly
        {
            get { return this._GroupByAssembly; }
            set { this._GroupByAssembly = value; }
        }

        [Localizable(false),
         Bindable(false),
         Browsable(true),
         Category("OxPlugInSetting")]
        public bool IgnoredNodesContainer
        {
            get { return this._IgnoredNodesContainer; }
            set { this._IgnoredNodesContainer = value; }
        }

        [Localizable(false),
            Bindable(false),
            Browsable(true),
            Category("OxPlugIn")]
        public bool CreateSubEntry
        {
            get { return this.createSubEntry; }
            // Every assignment, even of the same value, re-evaluates the sub entry through
            // _CreateSubEntry.
            set
            {
                this.createSubEntry = value;
                this._CreateSubEntry();
            }
        }

        [Localizable(false),
         Bindable(false),
         Browsable(true),
         Category("OxPlugIn"),
         TypeConverter(typeof(ITCDisplayValueExpandableConverter)),
         ITCDisplayValueExpandableObjectConverter("Informations")]
        public OxPluginIdInfoItem CommandIdInfo
        {
            get { return _CommandIdInfo; }
            // Only a different reference frees the old info; assigning the current instance again
            // leaves it alive.
            private set
            {
                if (!ReferenceEquals(value, this._CommandIdInfo))
                {
                    ClassUtils.FreeAndNull(ref this._CommandIdInfo);
                    this._CommandIdInfo = value;
                }
            }
        }

        [Browsable(false)]
        public Item Component
        {
            get { return this.component; }
        }

        [Localizable(false),
           Bindable(true)]
        public bool IsAddtionnalMenu
        {
            // True only when info is present, UId is not empty and the flag is set; the setter
            // only stores the flag.
            get { return (this.CommandIdInfo != null && !IsEmpty) && this.isAddtionnalMenu; }
            set { this.isAddtionnalMenu = value; }
        }

        [Browsable(false)]
        public bool IsSubEntry
        {
            get { return this._SubEntry != null; }
        }

        [Browsable(false)]
        public TSubEntry SubEntry
        {
            get { return this._SubEntry; }
        }

        [Browsable(false)]
        protected bool DesignMode
        {
            // A component without a Site is treated as not in design mode.
            get
            {
                if (this.component.Site == null)
                {
                    return false;
                }
                return this.component.Site.DesignMode;
            }
        }

        /// <summary>
        /// Creates a hidden sub entry under the component when there is info, the item is not an
        /// additional menu, CreateSubEntry is on and the component is not in design mode. In all
        /// other cases an existing sub entry is unhooked and freed. SetChildCommandId makes the sub
        /// entry visible once nodes exist.
        /// </summary>
        private void _CreateSubEntry()
        {
            if (this.CommandIdInfo != null && !this.isAddtionnalMenu && this.CreateSubEntry
                && !this.DesignMode)
            {
                this._SubEntry = new TSubEntry();
                DoCreateSubEntry(this.Component, this._SubEntry);
                SubEntrySetValue(this.SubEntry, ComponentProperty.Visible, false);
                // A sub entry disposed from outside clears the reference, so IsSubEntry turns
                // false.
                this._SubEntry.Disposed += new EventHandler(_SubEntryDisposed);
            }
            else if (this._SubEntry != null)
            {
                // Unhooked first, so _SubEntryDisposed does not run for this disposal.
                this._SubEntry.Disposed -= new EventHandler(_SubEntryDisposed);
                ClassUtils.FreeAndNull(ref this._SubEntry);
            }
        }

        private void _SubEntryDisposed(object sender, EventArgs e)
        {
            this._SubEntry = default(TSubEntry);
        }

        [Bindable(false),
         Browsable(false),
         Localizable(false)]
        public bool IsEmpty
        {
            get { return (this._UID == Guid.Empty); }
        }

        [Localizable(false),
         Bindable(true),
         TypeConverter(typeof(GuidConverter)),
         RefreshProperties(RefreshProperties.All)]
        public Guid UId
        {
            get { return this._UID; }
            // Changing the id replaces the info object, names it after the component's site when
            // there is one, and re-evaluates the sub entry. Assigning the current value does
            // nothing. For example, going from Guid.Empty to an assigned id turns IsEmpty false
            // and can create the sub entry.
            set
            {
                if (this._UID != value)
                {
                    this._UID = value;
                    this.CommandIdInfo = new OxPluginIdInfoItem(this);
                    if (this.component.Site != null)
                    {
                        this.CommandIdInfo.Text = this.component.Site.Name;
                    }
                    this._CreateSubEntry();
                }
            }
        }
        #endregion

        /// <summary>
        /// Rejects a null component and a remoting proxy, then ties this item's lifetime to the
        /// component. The group list is wrapped for synchronized access right after it is created.
        /// </summary>
        protected OxPluginIdItem(Item component)
        {
            if (component == null)
            {
                throw new OxArgumentNullException("component");
            }
            this.component = component;
            if (ITCRemotingServicesHelper.IsProxy(this.component))
            {
                throw new OxArgumentException("Instance remote not authorized");
            }
            // When the component is disposed, container_Disposed disposes this item as well.
            this.component.Disposed += new EventHandler(this.container_Disposed);
            this._UID = Guid.Empty;
            CommandIdInfo = new OxPluginIdInfoItem(this);
            this.nodes = new ITCList<IITCObject>();
            this._GroupByContainers = new ITCList<_TreeContainer<TSubEntry>>();
            this._GroupByContainers = ITCSyncListHelper.SyncITCList(this._GroupByContainers);
        }

        #region method
        /// <summary>
        /// The component reference is dropped before Dispose, so later calls pass a null component;
        /// the ToolStripItem subclass returns early from ComponentSetValue in that case.
        /// </summary>
        private void container_Disposed(object sender, EventArgs e)
        {
            this.component = default(Item);
            this.Dispose();
        }
        #endregion


        [Localizable(false),
             Bindable(false),
             Browsable(false)]
        public bool Ignore
        {
            // An item without info counts as ignored, and setting the value then has no effect.
            get { return (this.CommandIdInfo == null || this.CommandIdInfo.Ignore); }
            set
            {
                if (this.CommandIdInfo != null)
                {
                    this.CommandIdInfo.SetIgnore(value);

                }
            }
        }

        #region IOxCommandId Members

        [Localizable(false),
     Bindable(false),
     Browsable(false)]
        public Guid MenuGroup
        {
            get { return this.menuGroup; }
        }

        [Localizable(false),
        Bindable(false),
        Browsable(false)]
        public ICustomAttributeProvider MetaData
        {
            // Always returns null.
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations",
            Justification = "Symétrie de genericité.")]
            get { return null; }
        }

        [Localizable(false),
        Bindable(false),
        Browsable(false)]
        public Guid Id
        {
            // Same value as UId; the comparison methods read Id from the other command id.
            get { return this.UId; }
        }

        #endregion

        /// <summary>
        /// Formatting and hashing use only UId, matching Equals, so two items with the same UId
        /// hash alike.
        /// </summary>
        public sealed override string ToString()
        {
            return this.UId.ToString();
        }

        public sealed override int GetHashCode()
        {
            return this.UId.GetHashCode();
        }

        /// <summary>
        /// Equality and ordering compare only the UId; another command id is compared by its Id,
        /// and any other argument is passed straight to Guid.Equals and Guid.CompareTo.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A command id, including another item, is passed to Equals(IOxCommandId) and compared
            // by its Id.
            IOxCommandId other = obj as IOxCommandId;
            if (other != null)
            {
                return this.Equals(other);
            }
            return this.UId.Equals(obj);
        }

        #region IComparable Members

        /// <summary>
        /// Guid.CompareTo(object) returns 1 for null and throws ArgumentException for an argument
        /// that is neither a command id nor a Guid.
        /// </summary>
        public int CompareTo(object obj)
        {
            IOxCommandId other = obj as IOxCommandId;
            if (other != null)
            {
                return this.CompareTo(other);
            }
            return this.UId.CompareTo(obj);
        }

        #endregion

        #region IOxCommandId Members

        public bool Equals(IOxCommandId other)
        {
            if (other == null)
            {
                return false;
            }
            return UId.Equals(other.Id);
        }

        public int CompareTo(IOxCommandId other)
        {
            return this.UId.CompareTo(other.Id);
        }
        #endregion

        #region IOxCommand Members

        /// <summary>
        /// Does nothing without a sub entry. Otherwise it writes the info's text and tooltip to the
        /// sub entry, writes its current visibility back unchanged, and then runs DoRefresh.
        /// </summary>
        public void Refresh()
        {
            if (this.SubEntry != null)
            {
                this.SubEntrySetValue(this.SubEntry, ComponentProperty.Text, this.CommandIdInfo.Text);
                this.SubEntrySetValue(this.SubEntry, ComponentProperty.ToolTip, this.CommandIdInfo.ToolTip);
                this.SubEntrySetValue(this.SubEntry, ComponentProperty.Visible, this.SubEntryGetValue<bool>(this.SubEntry, ComponentProperty.Visible));
                DoRefresh();
            }
        }

        #endregion

        #region IOxObject Members

        public object SyncRoot
        {
            get
            {
                if (this._syncRoot == null)
                {
                    // CompareExchange installs the new object only while the field is still null,
                    // so threads that race here all return the same instance.
                    Interlocked.CompareExchange(ref this._syncRoot, new object(), null);
                }
                return this._syncRoot;
            }
        }

        public bool IsSynchronized
        {
            // Always true; callers lock on SyncRoot, as AddNode does.
            get { return true; }
        }

        #endregion

        #region IOxPluginIdItem Members

        /// <summary>
        /// The interface members expose the typed component and sub entry as IComponent.
        /// </summary>
        IComponent IOxPluginIdItem.Component
        {
            get { return this.Component; }
        }

        IComponent IOxPluginIdItem.SubEntry
        {
            get { return this.SubEntry; }
        }
        #endregion

        #region _IOxPluginIdItem Members

        /// <summary>
        /// Interface entry point that forwards to the internal AddChildCommandId.
        /// </summary>
        void _IOxPluginIdItem.AddChildCommandId(IOxTreeCommandId tree, IOxCommandIdNode[] commandIdNodes)
        {
            this.AddChildCommandId(tree, commandIdNodes);
        }
        #endregion

        #region Nested type: _TreeContainer

        /// <summary>
        /// Keeps one per-assembly group entry for as long as both its command tree and the entry
        /// exist, and removes itself from the shared list when disposed.
        /// </summary>
        [Serializable]
        private sealed class _TreeContainer<TTreeContainer> : OxObject
            where TTreeContainer : IComponent
        {
            #region field

            private IOxTreeCommandId tree;
            private TTreeContainer subEntry;
            private IITCList<_TreeContainer<TTreeContainer>> container; 
            #endregion

            /// <summary>
            /// Adds or removes both Disposed handlers together. Each handler calls it with false
            /// first, so neither handler fires during its own cleanup.
            /// </summary>
            private void SetEvents(bool enabled)
            {
                if (enabled)
                {
                    this.tree.Disposed += new EventHandler(this.tree_Disposed);
                    this.subEntry.Disposed += new EventHandler(this.subEntry_Disposed);
                }
                else
                {
                    this.tree.Disposed -= new EventHandler(this.tree_Disposed);
                    this.subEntry.Disposed -= new EventHandler(this.subEntry_Disposed);
                }
            }

            /// <summary>
            /// Removes itself from the shared list; the finally block still runs the base disposal
            /// if the removal throws.
            /// </summary>
            protected override void ExpliciteDispose()
            {
                try
                {
                    this.tree = null;
                    this.subEntry = default(TTreeContainer);
                    this.container.Remove(this);
                    this.container = null;
                }
                finally
                {
                    base.ExpliciteDispose();
                }
            }

            /// <summary>
            /// Adds itself to the shared list and hooks both Disposed events, so the caller does
            /// not need to keep the reference.
            /// </summary>
            public _TreeContainer(IITCList<_TreeContainer<TTreeContainer>> container, IOxTreeCommandId tree, TTreeContainer subEntry)
            {
                this.tree = tree;
                this.container = container;
                this.subEntry = subEntry;
                this.container.Add(this);
                this.SetEvents(true);
            }
            #region event

            /// <summary>
            /// The group entry was disposed elsewhere, so this holder unhooks and disposes itself.
            /// </summary>
            private void subEntry_Disposed(object sender, EventArgs e)
            {
                this.SetEvents(false);
                this.Dispose();
            }

            /// <summary>
            /// Disposing the tree also disposes its group entry. The handlers are removed first, so
            /// that disposal does not re-enter subEntry_Disposed.
            /// </summary>
            private void tree_Disposed(object sender, EventArgs e)
            {
                SetEvents(false);
                this.subEntry.Dispose();
                this.subEntry = default(TTreeContainer);
                this.Dispose();
            } 
            #endregion
        } 
        #endregion
    }
}
