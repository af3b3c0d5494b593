/*
 * Designer extender that attaches plug-in command ids and menu-placement flags to tool strip items
 * and menu strips, then fills those items with command nodes when a plug-in loader fires its load
 * event. Each extended Get/Set pair routes through GetProperty/SetProperty, which look up the
 * per-component item in one synchronized table; a component has an item only once it has been
 * given a command id. On load, the additional-menu, default-container and ignored-nodes items are
 * picked from that table and receive the matching parts of the loaded command tree. Visibility of
 * ignored-nodes containers follows DisplayIgnoredNodes, applied at EndInit and on each change
 * outside design mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace DordeVel.OxPlugIn
{
    /// <summary>
    /// Each ProvideProperty name is matched by the designer to a public GetName/SetName(Component,
    /// ...) pair below, so renaming a method without its attribute hides the property in the
    /// property grid.
    /// </summary>
    [Serializable]
    [ToolboxItem(true)]
    [ProvideProperty("CommandId", typeof(Component))]

    [ProvideProperty("CreateSubEntry", typeof(Component))]

    [ProvideProperty("IsAddtionnalMenu", typeof(Component))]

    [ProvideProperty("Text", typeof(Component))]

    [ProvideProperty("ToolTip", typeof(Component))]

    [ProvideProperty("EmptyValue", typeof(Component))]

    [ProvideProperty("IgnoredNodesContainer", typeof(Component))]

    [ProvideProperty("IsEmpty", typeof(Component))]

    [ProvideProperty("IsDefaultContainer", typeof(Component))]

    [ProvideProperty("GroupByAssembly", typeof(Component))]

    [ProvideProperty("GroupByAssemblyDisplay", typeof(Component))]

    public sealed class OxToolStripPlugin : ITCComponent, IExtenderProvider, ISupportInitialize
    {

        /// <summary>
        /// Maps each extended component to its IOxPluginIdItem; a key is present only while the
        /// component has a command id, and every lookup, filter and load step reads this one table.
        /// </summary>
        private readonly Hashtable _RegisterComponents = Hashtable.Synchronized(new Hashtable());



        /// <summary>
        /// Tracks whether EndInit has applied the ignored-node display; it is excluded from
        /// serialization, so a deserialized instance starts as false.
        /// </summary>
        [NonSerialized]
        private Boolean isInit;

        /// <summary>
        /// Current event source; kept in sync with event subscriptions by the Loader setter.
        /// </summary>
        private IOxEventsPlugInComponent loader;

        public OxToolStripPlugin(IContainer container)
            : base(container)
        {
        }

        public OxToolStripPlugin()
            : this(null)
        {
        }


        private bool _EnabledEventTreeCommandId;
        [Browsable(true)]
        [Category("OxSetting")]
        [Description("Not Implemented")]
        [DefaultValue(false)]
        [Localizable(false)]
        [Bindable(false)]
        public bool EnabledEventTreeCommandId
        {
            get { return _EnabledEventTreeCommandId; }
            set
            {
                _EnabledEventTreeCommandId = value;
                throw new OxNotImplementedException("EnabledEventTreeCommandId");
            }
        }
        #region Private Methods

        /// <summary>
        /// Collects the CommandIdInfo of every item flagged as an additional menu, in table order,
        /// for handing to the plug-in loader.
        /// </summary>
        private IOxCommandIdInfo[] GetAdditionalMenuGroup()
        {
            return Array.ConvertAll(GetContainer(false, ToolStripPluginFilter.AddtionnalMenu), ConvertTo);
        }

    #pragma warning disable 612,618
        private static IOxCommandIdInfo ConvertTo(_IOxPluginIdItem item)
        {
            return item.CommandIdInfo;
        }
    #pragma warning restore 612,618

        /// <summary>
        /// Get specific won node by filter convention.
        /// </summary>
        /// <param name="All">The all.</param>
        /// <param name="filter">The filter.</param>
        private _IOxPluginIdItem[] GetContainer(bool All, ToolStripPluginFilter filter)
        {
    #pragma warning disable 612,618
            // Copies the values into an array first, so filtering and callers work on a snapshot
            // rather than enumerating the live synchronized table.
            _IOxPluginIdItem[] Items = CollectionUtils.CopyToArray<_IOxPluginIdItem>(_RegisterComponents.Values);
    #pragma warning restore 612,618
            // With All set the filter argument is ignored and the whole snapshot is returned.
            if (All)
                return Items;
    #pragma warning disable 612,618
            // Sized to the snapshot length as an upper bound for the single-flag filters used in
            // this class.
            List<_IOxPluginIdItem> resultList = new List<_IOxPluginIdItem>(Items.Length);

            foreach (_IOxPluginIdItem item in Items)
            {
                // Each flag bit is tested on its own and appends matching items in snapshot order;
                // for example, a filter of IsEmpty returns only items whose IsEmpty is true.
                if ((filter & ToolStripPluginFilter.AddtionnalMenu) == ToolStripPluginFilter.AddtionnalMenu)
                    if (item.IsAddtionnalMenu)
                        resultList.Add(item);

                if ((filter & ToolStripPluginFilter.IgnoredNodesContainer) == ToolStripPluginFilter.IgnoredNodesContainer)
                    if (item.IgnoredNodesContainer)
                        resultList.Add(item);

                if ((filter & ToolStripPluginFilter.IsNotEmpty) == ToolStripPluginFilter.IsNotEmpty)
                    if (!item.IsEmpty)
                        resultList.Add(item);

                if ((filter & ToolStripPluginFilter.IsEmpty) == ToolStripPluginFilter.IsEmpty)
                    if (item.IsEmpty)
                        resultList.Add(item);
                if ((filter & ToolStripPluginFilter.IsDefaultContainer) == ToolStripPluginFilter.IsDefaultContainer)
                    if (item.IsDefaultContainer)
                        resultList.Add(item);

            }
            return resultList.ToArray();
    #pragma warning restore 612,618
        }

        /// <summary>
        /// Sets the visible ignore node container.
        /// </summary>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        private void SetVisibleIgnoreNodeContainer(bool visible)
        {
    #pragma warning disable 612,618
            // Only items marked as ignored-nodes containers are touched; other items keep their
            // own visibility.
            _IOxPluginIdItem[] container = GetContainer(false, ToolStripPluginFilter.IgnoredNodesContainer);
    #pragma warning restore 612,618
            // Guards against an empty or missing array, so with no such containers nothing is
            // changed.
            if (CollectionUtils.IsElementArray(container))
            {
                foreach (IOxPluginIdItem item in container)
                {
                    item.Visible = visible;
                }
            }
        }

        /// <summary>
        /// Sets the display ignored nodes.
        /// </summary>
        private void SetDisplayIgnoredNodes()
        {
            // In the designer, visibility is left alone so the containers stay editable whatever
            // the mode.
            if (!DesignMode)
            {
                switch (displayIgnoredNodes)
                {
                    case DisplayIgnoredNodeMode.Never:
                        SetVisibleIgnoreNodeContainer(false);
                        break;
                    case DisplayIgnoredNodeMode.All:
                        SetVisibleIgnoreNodeContainer(true);
                        break;
                    // Debug mode shows the containers only for a debug run: the current app domain
                    // context decides when one exists, otherwise the debuggable attribute of the
                    // entry assembly does.
                    case DisplayIgnoredNodeMode.Debug:
                        bool visibled;
                        if (OxAppDomainManager.CurrentAppDomainContext != null)
                            visibled = OxAppDomainManager.CurrentAppDomainContext.Debug;
                        else
                            visibled = StandardAttributeUtils.IsDebuggable(AssemblyUtils.GetEntryAssembly());
                        SetVisibleIgnoreNodeContainer(visibled);
                        break;
                }
            }
        }

        #endregion


        private bool _IgnoreDisplayNodes = true;
        [Browsable(true)]
        [Category("OxSetting")]
        [DefaultValue(true)]
        [Localizable(false)]
        [Bindable(false)]
        public bool IgnoreDisplayNodes
        {
            get { return _IgnoreDisplayNodes; }
            set { _IgnoreDisplayNodes = value; }
        }



        /// <summary>
        /// Defaults to Debug, matching the DefaultValue attribute so the designer does not
        /// serialize the default.
        /// </summary>
        private DisplayIgnoredNodeMode displayIgnoredNodes = DisplayIgnoredNodeMode.Debug;
        [Browsable(true)]
        [Category("OxSetting")]
        [DefaultValue(DisplayIgnoredNodeMode.Debug)]
        [Localizable(false)]
        [Bindable(false)]
        public DisplayIgnoredNodeMode DisplayIgnoredNodes
        {
            get { return displayIgnoredNodes; }
            set
            {
                // Reapplies visibility only on a real change; setting the same mode does nothing.
                if (value != displayIgnoredNodes)
                {
                    displayIgnoredNodes = value;
                    SetDisplayIgnoredNodes();
                }
            }
        }




        #region Load


        new private void InitializeComponent()
        {
        }

        /// <summary>
        /// Clearing the flag lets the next EndInit reapply the display mode after the
        /// designer-generated initialization block.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            isInit = false;
        }

        /// <summary>
        /// Applies the display mode once per initialization, after all properties, including
        /// DisplayIgnoredNodes and per-item flags, have been set by the generated code.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            if (!isInit)
            {
                SetDisplayIgnoredNodes();
                isInit = true;
            }
        }

        #endregion

        #region IExtenderProvider Membres implementation

        /// <summary>
        /// Limits the extended properties to tool strip items and menu strips, the only two types
        /// _SetCommandId can wrap.
        /// </summary>
        public Boolean CanExtend(Object extendee)
        {
            return extendee is ToolStripItem || extendee is MenuStrip;

        }

        #endregion

        #region Property

        #region GroupByAssembly

        [Category("OxSetting")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public Boolean GetGroupByAssembly(Component component)
        {
            // Returns false when the component has no command id, since GetProperty falls back to
            // default(T).
            return GetProperty<Boolean>(component, PropertyPluginIdItem.GroupByAssembly);
        }

        [Category("OxSetting")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public void SetGroupByAssembly(Component component, Boolean value)
        {
            // Silently ignored for a component without a command id; the value is not kept for a
            // later registration.
            SetProperty(component, PropertyPluginIdItem.GroupByAssembly, value);
        }

        #endregion
        #region GroupByAssemblyDisplay

        [Category("OxSetting")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public GroupByAssemblyDisplayMode GetGroupByAssemblyDisplay(Component component)
        {
            // Yields the enum's default value when the component has no command id.
            return GetProperty<GroupByAssemblyDisplayMode>(component, PropertyPluginIdItem.GroupByAssemblyDisplay);
        }

        [Category("OxSetting")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public void SetGroupByAssemblyDisplay(Component component, GroupByAssemblyDisplayMode value)
        {
            SetProperty(component, PropertyPluginIdItem.GroupByAssemblyDisplay, value);
        }

        #endregion

        #region IsDefaultContainer

        [Category("OxSetting")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public Boolean GetIsDefaultContainer(Component component)
        {
            return GetProperty<Boolean>(component, PropertyPluginIdItem.IsDefaultContainer);
        }

        [Category("OxSetting")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public void SetIsDefaultContainer(Component component, Boolean value)
        {
            SetProperty(component, PropertyPluginIdItem.IsDefaultContainer, value);
        }

        #endregion

        #region IgnoredNodesContainer

        [Category("OxSetting")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public Boolean GetIgnoredNodesContainer(Component component)
        {
            return GetProperty<Boolean>(component, PropertyPluginIdItem.IgnoredNodesContainer);
        }

        [Category("OxSetting")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public void SetIgnoredNodesContainer(Component component, Boolean value)
        {
            SetProperty(component, PropertyPluginIdItem.IgnoredNodesContainer, value);
        }

        #endregion


        #region EmptyValue

        [Category("OxPlugIn Design")]
        [DesignOnly(true)]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        [Description("{00000000-0000-0000-0000-000000000000}")]
        public Guid GetEmptyValue(Component component)
        {
            // Always Guid.Empty; it exists only as a design-time display of the empty id value.
            return Guid.Empty;
        }
        [Category("OxPlugIn Design")]
        [DesignOnly(true)]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        [Description("{00000000-0000-0000-0000-000000000000}")]
        public void SetEmptyValue(Component component, Guid guid)
        {
        }
        #endregion

        #region IsEmpty

        [Category("OxPlugIn Design")]
        [DesignOnly(true)]
        [Localizable(false)]
        [Bindable(false)]       
        [RefreshProperties(RefreshProperties.All)]
        public Boolean GetIsEmpty(Component component)
        {
            // True exactly when the component is registered with Guid.Empty as its command id;
            // unregistered components report false.
            return GetProperty<Boolean>(component, PropertyPluginIdItem.IsEmpty);
        }

        [Category("OxPlugIn Design")]
        [DesignOnly(true)]
        [Localizable(false)]
        [Bindable(false)]  
        [RefreshProperties(RefreshProperties.All)]
        public void SetIsEmpty(Component component, Boolean value)
        {
            // Setting true registers or retags the component with Guid.Empty; setting false
            // unregisters it only if its id is Guid.Empty. RefreshProperties.All makes the grid
            // reread CommandId afterward.
            SetProperty(component, PropertyPluginIdItem.IsEmpty, value);
        }
        #endregion

        #region Text

        [Category("OxPlugIn")]
        [Localizable(true)]
        [Bindable(true)]
        [RefreshProperties(RefreshProperties.None)]
        public String GetText(Component component)
        {
            // Reads the text from the item's CommandIdInfo; null when the component has no command
            // id.
            return GetProperty<String>(component, PropertyPluginIdItem.Text);
        }

        [Category("OxPlugIn")]
        [Localizable(true)]
        [Bindable(true)]
        [RefreshProperties(RefreshProperties.None)]
        public void SetText(Component component, String value)
        {
            // Dropped when the component has no command id, so CommandId must be set before Text
            // for the value to stick.
            SetProperty(component, PropertyPluginIdItem.Text, value);
        }

        #endregion

        #region ToolTip

        [Category("OxPlugIn")]
        [Localizable(true)]
        [Bindable(true)]
        [RefreshProperties(RefreshProperties.None)]
        public String GetToolTip(Component component)
        {
            return GetProperty<String>(component, PropertyPluginIdItem.ToolTip);
        }

        [Category("OxPlugIn")]
        [Localizable(true)]
        [Bindable(true)]
        [RefreshProperties(RefreshProperties.None)]
        public void SetToolTip(Component component, String value)
        {
            SetProperty(component, PropertyPluginIdItem.ToolTip, value);
        }

        #endregion

        #region CreateSubEntry

        [Category("OxPlugIn")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public Boolean GetCreateSubEntry(Component component)
        {
            return GetProperty<Boolean>(component, PropertyPluginIdItem.CreateSubEntry);
        }

        [Category("OxPlugIn")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public void SetCreateSubEntry(Component component, Boolean value)
        {
            SetProperty(component, PropertyPluginIdItem.CreateSubEntry, value);
        }

        #endregion

        #region IsAddtionnalMenu

        [Category("OxPlugIn")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public Boolean GetIsAddtionnalMenu(Component component)
        {
            return GetProperty<Boolean>(component, PropertyPluginIdItem.IsAddtionnalMenu);
        }

        [Category("OxPlugIn")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.None)]
        public void SetIsAddtionnalMenu(Component component, Boolean value)
        {
            SetProperty(component, PropertyPluginIdItem.IsAddtionnalMenu, value);
        }

        #endregion

        #region CommandId
        [Category("OxPlugIn")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("{00000000-0000-0000-0000-000000000000}")]
        public void SetCommandId(Component component, Guid? uid)
        {
            // A null value removes the component's registration; see _SetCommandId for the full
            // set of cases.
            _SetCommandId(component, uid);
        }

        [Category("OxPlugIn")]
        [Localizable(false)]
        [Bindable(false)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("{00000000-0000-0000-0000-000000000000}")]
        public Guid? GetCommandId(Component component)
        {
            // Null means the component is not registered, which the designer shows as an empty
            // CommandId.
            IOxPluginIdItem item = _GetPluginIdItem(component);
            if (item != null)
                return item.UId;
            else
                return null;
        }

        [Category("OxPlugIn")]
        [Localizable(false)]
        [Bindable(false)]
        [Browsable(false)]
        public IOxPluginIdItem GetPluginIdItem(Component component)
        {
            // Hidden from the property grid and returns the live item, so changes made through it
            // bypass SetProperty and its Refresh call.
            return _GetPluginIdItem(component);
        }
        #endregion
        #endregion
        #region Attached Behaviors
        #region Method
        /// <summary>
        /// Returns null for an unregistered component, and callers treat that as "no command id"
        /// instead of as an error.
        /// </summary>
        private IOxPluginIdItem _GetPluginIdItem(Component component)
        {
            if (component == null)
                throw new OxArgumentNullException("component");

            // ContainsKey is checked first so an absent key yields null explicitly.
            if (_RegisterComponents.ContainsKey(component))
                return (IOxPluginIdItem)_RegisterComponents[component];
            else
                return null;
        }

        /// <summary>
        /// Decides among four cases from two facts: whether uid is null and whether the component
        /// is already registered.
        /// </summary>
        private void _SetCommandId(Component component, Guid? uid)
        {
            if (component == null)
                throw new OxArgumentNullException("component");
            bool nullUid = !uid.HasValue;
            bool contain = _RegisterComponents.ContainsKey(component);

            // Null uid on a registered component removes its item, which also drops every extended
            // setting stored on it.
            if (nullUid & contain)
            {
                _RegisterComponents.Remove(component);
                return;
            }
            else if (!contain && !nullUid)
            {
                #region Add Behavior

                IOxPluginIdItem id = null;
                // The wrapper is chosen by runtime type; a MenuStrip is not a ToolStripItem, so at
                // most one assignment applies.
                if (component as ToolStripItem != null)
                    id = new OxPluginIdToolIStripItem((ToolStripItem)component);

                if (component as MenuStrip != null)
                    id = new OxPluginIdMenuStrip((MenuStrip)component);

                // Any other component type throws before anything is added, leaving the table
                // unchanged.
                if (id == null)
                    throw new OxArgumentNullException("not supported component : " + component.GetType().FullName);

                #endregion
                // The UId is set before the item enters the table, so no reader sees a registered
                // item without its id.
                id.UId = uid.Value;
                _RegisterComponents.Add(component, id);
            }

            else if (contain)
            {
                // Already registered with a new value: the existing item is updated in place,
                // keeping its other settings. A null uid on an unregistered component falls
                // through every branch and changes nothing.
                _GetPluginIdItem(component).UId = uid.Value;
            }
            return;
        }
        #endregion

        #region  Method

        /// <summary>
        /// Writes one extended property to the component's item; value is unboxed to the property's
        /// type, so a mismatched value throws InvalidCastException.
        /// </summary>
        private void SetProperty(Component component, PropertyPluginIdItem property, Object value)
        {
            IOxPluginIdItem item = _GetPluginIdItem(component);
            if (item != null)
            {
                switch (property)
                {
                    case PropertyPluginIdItem.IgnoredNodesContainer:
                        item.IgnoredNodesContainer = (Boolean)value;
                        break;
                    case PropertyPluginIdItem.CreateSubEntry:
                        item.CreateSubEntry = (Boolean)value;
                        break;
                    case PropertyPluginIdItem.IsAddtionnalMenu:
                        item.IsAddtionnalMenu = (Boolean)value;
                        break;
                    case PropertyPluginIdItem.Text:
                        item.CommandIdInfo.Text = (String)value;
                        break;
                    case PropertyPluginIdItem.ToolTip:
                        item.CommandIdInfo.ToolTip = (String)value;
                        break;
                    case PropertyPluginIdItem.IsDefaultContainer:
                        item.IsDefaultContainer = (Boolean)value;
                        break;
                    case PropertyPluginIdItem.GroupByAssemblyDisplay:
                        item.GroupByAssemblyDisplay = (GroupByAssemblyDisplayMode)value;
                        break;
                    case PropertyPluginIdItem.GroupByAssembly:
                        item.GroupByAssembly = (Boolean)value;
                        break;
                        case PropertyPluginIdItem.IsEmpty:
                        // IsEmpty maps to the command id: true tags the component with Guid.Empty,
                        // false unregisters it only when its id is Guid.Empty.
                        if ((Boolean)value)
                            SetCommandId(component, System.Guid.Empty);
                        else if (item.UId == Guid.Empty)
                            SetCommandId(component, null);
                        break;
                    default:
                        throw new OxArgumentException("unknow : " + property.ToString());
                }
                // Lets the item update its tool strip or menu after any recognized property
                // change.
                item.Refresh();
            }
            else
            {
                // Without an item, only IsEmpty has an effect; the other listed properties and
                // GroupByAssembly settings are discarded.
                switch (property)
                {
                    case PropertyPluginIdItem.IgnoredNodesContainer :
                    case PropertyPluginIdItem.CreateSubEntry:
                    case PropertyPluginIdItem.IsAddtionnalMenu:
                    case PropertyPluginIdItem.Text :
                    case PropertyPluginIdItem.ToolTip :
                    case PropertyPluginIdItem.IsDefaultContainer:
                        break;
                    // True registers the component with Guid.Empty; false calls
                    // SetCommandId(null), which for an unregistered component does nothing.
                    case PropertyPluginIdItem.IsEmpty:
                        if ((Boolean)value)
                            SetCommandId(component, System.Guid.Empty);
                        else
                            SetCommandId(component, null);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one extended property from the component's item, boxing through Object so the
        /// value can be cast to T; T must match the property's type or the cast throws.
        /// </summary>
        private T GetProperty<T>(Component component, PropertyPluginIdItem property)
        {
            IOxPluginIdItem item = _GetPluginIdItem(component);
            if (item != null)
            {
                switch (property)
                {
                    case PropertyPluginIdItem.IgnoredNodesContainer:
                        return (T)(Object)item.IgnoredNodesContainer;
                    case PropertyPluginIdItem.CreateSubEntry:
                        return (T)(Object)item.CreateSubEntry;
                    case PropertyPluginIdItem.IsAddtionnalMenu:
                        return (T)(Object)item.IsAddtionnalMenu;
                    case PropertyPluginIdItem.Text:
                        return (T)(Object)item.CommandIdInfo.Text;
                    case PropertyPluginIdItem.ToolTip:
                        return (T)(Object)item.CommandIdInfo.ToolTip;
                    case PropertyPluginIdItem.IsEmpty:
                        // IsEmpty is derived rather than stored: it is true when UId equals
                        // Guid.Empty.
                        return (T)(Object)(item.UId == Guid.Empty);
                    case PropertyPluginIdItem.IsDefaultContainer:
                        return (T)(Object)item.IsDefaultContainer;
                    case PropertyPluginIdItem.GroupByAssemblyDisplay:
                        return (T)(Object)item.GroupByAssemblyDisplay;
                    case PropertyPluginIdItem.GroupByAssembly:
                        return (T)(Object)item.GroupByAssembly;
                    default:
                        throw new OxArgumentException("unknow : " + property.ToString());
                }
            }
            else return default(T);
        }

        #endregion


  


        /// <summary>
        /// Assigning a loader connects this component to its plug-in load event; the tree filling
        /// happens only while a loader is set.
        /// </summary>
        [Browsable(true)]
        [Category("OxPlugInLoader")]
        [Localizable(false)]
        [Bindable(false)]
        public IOxEventsPlugInComponent Loader
        {
            get
            {
                return loader;
            }
            set
            {
                // Same reference skips all work, which keeps handlers from being attached twice.
                if (loader != value)
                {
                    // Handlers are detached from the old loader before replacement so it no longer
                    // drives this component.
                    if(loader != null)
                    {
                        loader.OnLoadPlugIn -= loader_OnLoadPlugIn;
                        loader.Disposed -= loader_Disposed;
                    }
                    loader = value;
                    if (loader != null)
                    {
                        loader.Disposed += loader_Disposed;
                        loader.OnLoadPlugIn += loader_OnLoadPlugIn;
                    }
                }
            }
        }

        /// <summary>
        /// Drops the reference once the loader is disposed, so the getter reports null afterward.
        /// </summary>
        void loader_Disposed(object sender, System.EventArgs e)
        {
            loader = null;
        }

        /// <summary>
        /// Handles a plug-in load: sends the additional-menu group to the child domain's loader,
        /// then distributes the command tree's top-level nodes and its ignored nodes among the
        /// registered items.
        /// </summary>
        void loader_OnLoadPlugIn(object sender, IOxPlugInComponentArgs args)
        {
            // The additional-menu group is taken from the table at event time, so items registered
            // after the loader was assigned are included.
            args.AppDomainChild.PlugInLoader.AdditionalMenuGroup = GetAdditionalMenuGroup();

            //Nodes
            IOxTreeCommandId treeCommandId = args.AppDomainChild.PlugInLoader.TreeCommandId;
            IOxCommandIdNode[] nodes = treeCommandId.Nodes;

            //Ajout d'un commandid au ToolStripItem
            #region default container
            #region List
            ITCList<_IOxPluginIdItem> container = new ITCList<_IOxPluginIdItem>(GetContainer(false, ToolStripPluginFilter.AddtionnalMenu));
    #pragma warning restore 612,618
            // Collects top-level nodes that no additional-menu item claimed; these all go to the
            // default containers afterward.
            List<IOxCommandIdNode> nodeRender = new List<IOxCommandIdNode>(nodes.Length);
            try
            {
                foreach (IOxCommandIdNode node in nodes)
                {
                    bool control = false;
    #pragma warning disable 612,618
                    foreach (_IOxPluginIdItem item in container)
                    {
                        // A node is claimed when its command id equals an item's UId and it has
                        // children; every matching item receives those children, not just the
                        // first.
                        if (node.Id.CommandId.Id == item.UId && node.Childs.Count > 0)
                        {
                            control = true;
                            item.AddChildCommandId(treeCommandId, node.Childs.Nodes);
                        }
                    }

                    // Unclaimed nodes are kept only if they have children or are action nodes. For
                    // example, given nodes A (matches item X, two children), B (no match, three
                    // children) and C (no match, no children, not an action), X receives A's
                    // children, default containers receive [B], and C is dropped.
                    if (!control)
                        if (node.Childs.Nodes.Length > 0 || node is IOxPlugInActionNode)
                            nodeRender.Add(node);
    #pragma warning restore 612,618
                    #endregion

    #pragma warning disable 612,618
                }
                #region par default
                // Every default-container item receives the same full array of unclaimed nodes;
                // with no default containers those nodes are not placed anywhere.
                foreach (_IOxPluginIdItem item in new List<_IOxPluginIdItem>(GetContainer(false, ToolStripPluginFilter.IsDefaultContainer)))
                {
                    item.AddChildCommandId(treeCommandId, nodeRender.ToArray());
                }

                #endregion
            }
            finally
            {
                container.Clear(false);
                container.Dispose();
            }
            #endregion
    #pragma warning restore 612,618

    #pragma warning disable 612,618
            // Ignored nodes are handled separately from top-level nodes and go only to items
            // marked as ignored-nodes containers.
            IOxCommandIdNode[] IgnoredNodes = treeCommandId.IgnoredNodes;
            ITCList<_IOxPluginIdItem> ContainerIgnoredNodes = new ITCList<_IOxPluginIdItem>(GetContainer(false, ToolStripPluginFilter.IgnoredNodesContainer));
    #pragma warning restore 612,618
            #region ignored container
            try
            {
                foreach (IOxCommandIdNode node in IgnoredNodes)
                {
    #pragma warning disable 612,618
                    foreach (_IOxPluginIdItem item in ContainerIgnoredNodes)
                    {
                        // Each ignored node with children, or that is an action node, is added to
                        // every ignored-nodes container as a one-element array, so each container
                        // gets the full set, one call per node.
                        if (node.Childs.Nodes.Length > 0 || node is IOxPlugInActionNode)
                            item.AddChildCommandId(treeCommandId, CollectionUtils.NewArray(node));
                    }
    #pragma warning restore 612,618
                }
            }
            finally
            {
                ContainerIgnoredNodes.Clear(false);
                ContainerIgnoredNodes.Dispose();
            }
            #endregion
        }
        #endregion
    }
}
