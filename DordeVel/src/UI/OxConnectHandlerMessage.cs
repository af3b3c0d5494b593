/*
 * Attaches a message id through extender properties to WinForms Control, MenuItem and
 * ToolStripItem components, and turns their Click events into dispatched messages. Setting a
 * non-blank IdMessage creates a per-component handler that subscribes to Click; the handler is
 * kept in a synchronized table keyed by the component. A blank id removes and disposes the
 * handler, which unsubscribes it. The Tag, UsedTagComponent and Proxy properties only reach an
 * existing handler, so IdMessage must be set first or their values are dropped. On click, the
 * handler picks its own proxy or the provider's Proxy, resolves the message type from the id, then
 * builds and dispatches the message with its tag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;

namespace DordeVel.UI {
    /// <summary>
    /// Composant pour associer des messages d'IHM
    /// </summary>
    [System.ComponentModel.ProvideProperty("IdMessage", typeof(Component))]
    [System.ComponentModel.ProvideProperty("Tag", typeof(Component))]
    [System.ComponentModel.ProvideProperty("UsedTagComponent", typeof(Component))]
    [System.ComponentModel.ProvideProperty("Proxy", typeof(Component))]
    [ToolboxItem(true)]
    [System.Serializable]
    public sealed class OxConnectHandlerMessage : ITCComponent, IExtenderProvider {

        /// <summary>
        /// Provider-wide fallback proxy, used when a clicked component's handler has no Proxy of
        /// its own.
        /// </summary>
        private IOxProxyDispatchMessage proxy;

        [Category("OxMessaging")]
        [DefaultValue(null)]
        [Bindable(false)]
        [Localizable(false)]
        public IOxProxyDispatchMessage Proxy {
            get {
                return this.proxy;
            }
            set {
                this.proxy = value;
            }
        }

        /// <summary>
        /// Maps each registered component to its handler. Only _SetIdMessage adds or removes
        /// entries, and the table is wrapped by Hashtable.Synchronized.
        /// </summary>
        private Hashtable _RegisterComponents = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        ///   Constructeur
        /// </summary>
        public OxConnectHandlerMessage() : base(null) {
        }

        /// <summary>
        ///   Constructeur
        /// </summary>
        public OxConnectHandlerMessage(IContainer container) : base(container) {
        }

        /// <summary>
        /// Brings the table in line with the requested id in four cases. A blank id on a registered
        /// component removes and disposes its handler. A non-blank id on a new component creates a
        /// handler. A non-blank id on a registered component only replaces its Id. A blank id on an
        /// unregistered component does nothing. Null and whitespace-only ids both count as blank.
        /// </summary>
        private void _SetIdMessage(Component component, string id) {
            if (component == null) {
                throw new OxArgumentNullException("component");
            }

            bool idIsempty = STRUtils.IsNullOrWhiteSpace(id);
            bool componentIsExist = this._RegisterComponents.ContainsKey(component);
            if (idIsempty & componentIsExist) {
                IDisposable handler = this._RegisterComponents[component] as IDisposable;
                this._RegisterComponents.Remove(component);
                // Disposing runs SetEvent(false), so from here on the component's clicks no longer
                // dispatch anything.
                if (handler != null) {
                    handler.Dispose();
                }
                return;
            }
            if (!componentIsExist && !idIsempty) {
                IConnectHandler connectHandler = null;
                // MenuItem, Control and ToolStripItem do not derive from one another in WinForms,
                // so at most one branch matches. Any other Component type reaches the throw below,
                // although CanExtend only offers the properties to these three.
                if (component is MenuItem) {
                    // Constructing a handler subscribes it to the component's Click at once.
                    connectHandler = new _MenuItemConnectHandler((MenuItem)component, this);
                }
                if (component is Control) {
                    connectHandler = new _ControlContectHandler((Control)component, this);
                }
                if (component is ToolStripItem) {
                    connectHandler = new _ToolStripItemContectHandler((ToolStripItem)component, this);
                }

                if (connectHandler == null) {
                    throw new OxArgumentNullException("not supported component : " + component.GetType().FullName);
                }
                // A new handler starts with null Tag and Proxy and UsedTagComponent false, so the
                // other extender properties can only be applied after this registration.
                connectHandler.Id = id;
                this._RegisterComponents.Add(component, connectHandler);
                return;
            }
            if (componentIsExist) {
                // componentIsExist was checked above, so GetConnectHandler returns the stored
                // handler here, not null.
                this.GetConnectHandler(component).Id = id;
                return;
            }
        }

        #region ConnectHandler

        /// <summary>
        /// Per-component handler. Construction subscribes DoClick through SetEvent(true), and
        /// disposal detaches it through SetEvent(false). Subclasses only choose which Click event
        /// is used and where the component's own Tag comes from.
        /// </summary>
        private abstract class _ConnectHandler<T> : OxObject, IConnectHandler where T : Component {
            private readonly T component;
            private string id;
            private OxConnectHandlerMessage owner;
            /// <summary>
            /// Per-component proxy set through the Proxy extender property; when non-null it takes
            /// precedence over the owner's Proxy in DoClick.
            /// </summary>
            private IOxProxyDispatchMessage proxy;

            public IOxProxyDispatchMessage Proxy {
                get {
                    return this.proxy;
                }
                set {
                    this.proxy = value;
                }
            }

            /// <summary>
            /// Detaches DoClick first; the finally makes the base disposal run even if detaching
            /// throws.
            /// </summary>
            protected override void ExpliciteDispose() {
                try {
                    this.SetEvent(false);
                } finally {
                    base.ExpliciteDispose();
                }
            }

            /// <summary>
            /// The hash follows the wrapped component, while equality is by handler reference, so
            /// two handlers are equal only when they are the same object.
            /// </summary>
            public override int GetHashCode() {
                return this.component.GetHashCode();
            }

            public override bool Equals(object obj) {
                return object.ReferenceEquals(obj, this);
            }

            public override string ToString() {
                return this.component.ToString();
            }

            /// <summary>
            ///   Récupère ou définit l'id du message associé au composant binding
            /// </summary>
            /// <value> The id. </value>
            public string Id {
                get {
                    return this.id;
                }
                set {
                    this.id = value;
                }
            }

            /// <summary>
            /// obtient le material conceptuel assosé à l'objet
            /// </summary>
            public object Tag {
                get;
                set;
            }

            public virtual Boolean UsedTagComponent {
                get;
                set;
            }

            public T Component {
                get {
                    return this.component;
                }
            }

            /// <summary>
            /// Supplies the payload for the built message. When UsedTagComponent is true it returns
            /// the component's own Tag property; otherwise it returns the value set through the Tag
            /// extender property. Example: a ToolStripItem with Tag = 5 and extender Tag = "x"
            /// gives 5 when true and "x" when false.
            /// </summary>
            public object GetTag() {
                if (this.UsedTagComponent) {
                    return this.GetTagComponent();
                }
                return this.Tag;
            }

            protected abstract void SetEvent(bool enable);

            protected abstract object GetTagComponent();

            private static Type _TypeOfMessage = typeof(OxMessage<>);

            /// <summary>
            /// With no proxy on either the handler or the owner, the click is ignored. Otherwise
            /// the type registered under the id is looked up, and the message is built and
            /// dispatched only if the proxy says it can dispatch that type.
            /// </summary>
            protected void DoClick(Object sender, EventArgs args) {
               IOxProxyDispatchMessage p = this.proxy ?? this.owner.Proxy;
                if (p != null) {
                    IMessageTypeInfo msgTypeInfo = OxRegisterMessages.GetMessageTypeInfo(this.id);
                    if (p.CanDispathMessage(msgTypeInfo)) {
                        object msg = p.BuildMessage(msgTypeInfo,this.GetTag());
                        p.DispatchMessage(msgTypeInfo, msg);
                    }
                }
            }

            /// <summary>
            /// SetEvent(true) runs before owner is assigned; owner is only read later, in DoClick,
            /// once a click arrives.
            /// </summary>
            public _ConnectHandler(T component, OxConnectHandlerMessage owner) {
                this.component = component;
                this.SetEvent(true);
                this.owner = owner;
            }
        }

        private sealed class _MenuItemConnectHandler : _ConnectHandler<MenuItem> {
            public _MenuItemConnectHandler(MenuItem component, OxConnectHandlerMessage owner) : base(component, owner) {
            }

            /// <summary>
            /// true attaches DoClick to Click and false detaches it; the Control and ToolStripItem
            /// handlers below follow the same pattern.
            /// </summary>
            protected override void SetEvent(bool enable) {
                if (enable) {
                    this.Component.Click += this.DoClick;
                } else {
                    this.Component.Click -= this.DoClick;
                }
            }

            /// <summary>
            /// Source of the payload when UsedTagComponent is true.
            /// </summary>
            protected override object GetTagComponent() {
                return this.Component.Tag;
            }
        }

        private sealed class _ControlContectHandler : _ConnectHandler<Control> {
            public _ControlContectHandler(Control component, OxConnectHandlerMessage owner) : base(component, owner) {
            }

            protected override void SetEvent(bool enable) {
                if (enable) {
                    this.Component.Click += this.DoClick;
                } else {
                    this.Component.Click -= this.DoClick;
                }
            }

            protected override object GetTagComponent() {
                return this.Component.Tag;
            }
        }

        private sealed class _ToolStripItemContectHandler : _ConnectHandler<ToolStripItem> {
            public _ToolStripItemContectHandler(ToolStripItem component, OxConnectHandlerMessage owner) : base(component, owner) {
            }

            protected override void SetEvent(bool enable) {
                if (enable) {
                    this.Component.Click += this.DoClick;
                } else {
                    this.Component.Click -= this.DoClick;
                }
            }

            protected override object GetTagComponent() {
                return this.Component.Tag;
            }
        }

        #endregion

        #region  Gestion des Extender properties  (IExtenderProvider)

        /// <summary>
        ///   Can the target be extended
        /// </summary>
        public bool CanExtend(object extendee) {
            // Only these three kinds receive the IdMessage, Tag, UsedTagComponent and Proxy
            // properties, which matches the handler types _SetIdMessage can build.
            return ((extendee is Control) || (extendee is MenuItem) || (extendee is ToolStripItem));
        }

        /// <summary>
        ///   Get ConnectHandler
        /// </summary>
        public IConnectHandler GetConnectHandler(Component component) {
            // A null component throws. An unregistered one yields null, which every getter and
            // setter below treats as nothing to do.
            if (component == null) {
                throw new OxArgumentNullException("component");
            }
            if (this._RegisterComponents.ContainsKey(component)) {
                return ((IConnectHandler)this._RegisterComponents[component]);
            }
            return null;
        }

        [Category("Ox.RegisterMessages")]
        [Localizable(false)]
        [Bindable(false)]
        public void SetProxy(Component component, IOxProxyDispatchMessage proxy) {
            // Silently ignored until a non-blank IdMessage has registered the component.
            IConnectHandler connectHandler = this.GetConnectHandler(component);
            if (connectHandler != null) {
                connectHandler.Proxy = proxy;
            }
        }

        [Category("Ox.RegisterMessages")]
        [Localizable(false)]
        [Bindable(false)]
        public IOxProxyDispatchMessage GetProxy(Component component) {
            IConnectHandler connectHandler = this.GetConnectHandler(component);
            if (connectHandler != null) {
                // Returns only the per-component proxy, not the provider-wide fallback.
                return connectHandler.Proxy;
            }
            return null;
        }

        [Category("Ox.RegisterMessages")]
        [Localizable(false)]
        [Bindable(true)]
        public void SetUsedTagComponent(Component component, bool usedTagComponent) {
            IConnectHandler connectHandler = this.GetConnectHandler(component);
            if (connectHandler != null) {
                connectHandler.UsedTagComponent = usedTagComponent;
            }
        }

        [Category("Ox.RegisterMessages")]
        [Localizable(false)]
        [Bindable(true)]
        public Boolean GetUsedTagComponent(Component component) {
            IConnectHandler connectHandler = this.GetConnectHandler(component);
            // False both for unregistered components and for handlers left at the default.
            return (connectHandler != null) && connectHandler.UsedTagComponent;
        }

        /// <summary>
        /// The StringConverter lets the property grid edit the tag as text.
        /// </summary>
        [Category("Ox.RegisterMessages")]
        [TypeConverter(typeof(StringConverter))]
        [DefaultValue(null)]
        [Localizable(false)]
        [Bindable(true)]
        public void SetTag(Component component, object tag) {
            IConnectHandler connectHandler = this.GetConnectHandler(component);
            if (connectHandler != null) {
                connectHandler.Tag = tag;
            }
        }

        [Category("Ox.RegisterMessages")]
        [TypeConverter(typeof(StringConverter))]
        [DefaultValue(null)]
        [Localizable(false)]
        [Bindable(true)]
        public object GetTag(Component component) {
            IConnectHandler connectHandler = this.GetConnectHandler(component);
            if (connectHandler != null) {
                return connectHandler.Tag;
            }
            return null;
        }

        [Category("Ox.RegisterMessages")]
        [Localizable(false)]
        [Bindable(false)]
        public string GetIdMessage(Component component) {
            // Null for unregistered components, which is also how a cleared id reads back.
            IConnectHandler connectHandler = this.GetConnectHandler(component);
            if (connectHandler != null) {
                return connectHandler.Id;
            }
            return null;
        }

        [Category("Ox.RegisterMessages")]
        [Localizable(false)]
        [Bindable(false)]
        public void SetIdMessage(Component component, string id) {
            // All registration and unregistration goes through here; setting null or whitespace
            // unregisters the component and disposes its handler.
            this._SetIdMessage(component, id);
        }

        #endregion
    }
}
