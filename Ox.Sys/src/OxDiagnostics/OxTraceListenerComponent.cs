/*
 * A trace listener that is also a component: it forwards every trace call to an inner listener and
 * takes part in container and disposal handling. On construction it either joins a container or,
 * without one, takes a new GUID as its name. It starts with a shared listener that discards writes
 * and adds itself to Trace.Listeners. Setting Listener redirects all later output. Dispose removes
 * the component from its container, raises the disposal events, unregisters it from Trace and
 * remoting once, and finally lets the base TraceListener dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;
using IxdeNia.Sys;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCDiagnostics;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxDiagnostics
{
    /// <summary>
    /// <b> Ox.Sys.OxDiagnostics.OxTraceListenerComponent</b><br />
    /// Listener Component
    /// </summary> 
    [Serializable]
    [HostProtection(SecurityAction.LinkDemand, Synchronization = true)]
    public class OxTraceListenerComponent : TraceListener, IITCComponent
    {
        /// <summary>
        /// The target of every forwarding member below; each one dereferences it, so it must not be
        /// set to null.
        /// </summary>
        private TraceListener _Listener;

        public OxTraceListenerComponent()
            :
            this(null)
        {
        }

        [NonSerialized]
        private ITCDestroyType destroyType = (ITCDestroyType)(-1);

        /// <summary>
        /// constructeur
        /// </summary>
        public OxTraceListenerComponent(IContainer container)
        {
            // Without a container, a GUID string becomes the name, which keeps the Name getter
            // from falling back to ToString.
            if (container != null)
                container.Add(this);
            else
                Name = Guid.NewGuid().ToString();
            _Listener = _TraceListener;
            // Each instance registers itself globally on construction, so Trace output reaches the
            // forwarded listener from then on. Dispose removes it from Trace.Listeners.
            Trace.Listeners.Add(this);
        }

        public override string Name
        {
            get
            {
                // A blank or whitespace name falls back to ToString, which gives the site name
                // plus the type name when sited, and the type's full name otherwise.
                return (STRUtils.IsNullOrWhiteSpace(base.Name)) ? ToString() : base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        [Browsable(false)]
        public TraceListener Listener
        {
            get
            {
                return _Listener;
            }
            set
            {
                _Listener = value;
            }
        }

        #region TraceListener methods

        public override void Close()
        {
            // Closes the inner listener. While that is still the default, the object closed is the
            // one shared by every instance that has not been given its own listener.
            Listener.Close();
        }

        public override ObjRef CreateObjRef(Type requestedType)
        {
            // Remoting references are created for the inner listener, not for this wrapper.
            return Listener.CreateObjRef(requestedType);
        }

        /// <summary>
        /// Fail, the write and trace methods and IsThreadSafe are sealed, so subclasses cannot
        /// intercept forwarding; only Close, CreateObjRef and Name remain overridable here.
        /// </summary>
        public sealed override void Fail(string message)
        {
            Listener.Fail(message);
        }

        public sealed override void Fail(string message, string detailMessage)
        {
            Listener.Fail(message, detailMessage);
        }

        public sealed override void Write(string message, string category)
        {
            Listener.Write(message, category);
        }

        public sealed override void Flush()
        {
            Listener.Flush();
        }

        public sealed override bool IsThreadSafe
        {
            // Thread safety is reported by the inner listener, so replacing Listener can change
            // the answer.
            get { return Listener.IsThreadSafe; }
        }

        public sealed override void Write(string message)
        {
            Listener.Write(message);
        }

        public sealed override void WriteLine(string message)
        {
            Listener.WriteLine(message);
        }

        public sealed override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            Listener.TraceData(eventCache, source, eventType, id, data);
        }

        public sealed override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
        {
            Listener.TraceEvent(eventCache, source, eventType, id);
        }

        public sealed override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            Listener.TraceEvent(eventCache, source, eventType, id, message);
        }

        public sealed override void TraceTransfer(TraceEventCache eventCache, string source, int id, string message, Guid relatedActivityId)
        {
            Listener.TraceTransfer(eventCache, source, id, message, relatedActivityId);
        }

        public sealed override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data)
        {
            Listener.TraceData(eventCache, source, eventType, id, data);
        }

        public sealed override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            Listener.TraceEvent(eventCache, source, eventType, id, format, args);
        }

        public sealed override void Write(object o)
        {
            Listener.Write(o);
        }

        public sealed override void Write(object o, string category)
        {
            Listener.Write(o, category);
        }

        public sealed override void WriteLine(object o)
        {
            Listener.WriteLine(o);
        }

        public sealed override void WriteLine(object o, string category)
        {
            Listener.WriteLine(o, category);
        }

        public sealed override void WriteLine(string message, string category)
        {
            Listener.WriteLine(message, category);
        }
        #endregion

        #region IITCDisposable
        /// <summary>
        /// ExpliciteDisposed Event
        /// </summary>
        public event EventHandler ExpliciteDisposed;

        /// <summary>
        /// Disposed Event
        /// </summary>
        public event EventHandler Disposed;

        #region Constantes
        private const string STR_Disposed = "Disposed";
        private const string STR_ExpliciteDisposed = "ExpliciteDisposed";
        #endregion

        [NonSerialized]
        private bool disposing = false;

        /// <summary>
        /// IsDisposing
        /// </summary>
        [Browsable(false)]
        public bool ITCDisposing
        {
            get
            {
                return disposing;
            }
        }

        /// <summary>
        /// DestroyType
        /// </summary>
        [Browsable(false)]
        public ITCDestroyType DestroyType
        {
            get
            {
                return destroyType;
            }
        }
        #endregion

        #region IITCComponent methods

        private ISite site;

        /// <summary>
        /// Site du composant
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISite Site
        {
            get { return site; }
            set { site = value; }
        }

        /// <summary>
        /// Check current mode
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected bool DesignMode
        {
            get { return ComponentUtils.IsDesignMode(this); }
        }

        private void doEvent(EventHandler eh, string nameEvents)
        {
            // With no subscribers nothing happens. An ITCException propagates unchanged, while any
            // other exception from a handler is wrapped in an EventDisposeException that names the
            // type and the event.
            if (eh != null)
            {
                try
                {
                    eh(this, EventArgs.Empty);
                }
                catch (ITCException i)
                {
                    throw i;
                }
                catch (Exception e)
                {
                    throw new EventDisposeException(string.Format("{0} --> {1}", GetType().FullName, nameEvents), e);
                }
            }
        }

        private void DoInternalDispose(bool expliciteDispose)
        {
            try
            {
                // Leaving the container happens under a lock on this instance, before any disposal
                // event is raised.
                lock (this)
                {
                    if (Site != null && Site.Container != null)
                    {
                        Site.Container.Remove(this);
                    }
                }

                // ExpliciteDisposed fires only for an explicit dispose, and always before
                // Disposed. An exception from a handler skips the events after it but still
                // reaches the finally block.
                if (expliciteDispose)
                    doEvent(ExpliciteDisposed, STR_ExpliciteDisposed);
                doEvent(Disposed, STR_Disposed);
            }
            finally
            {
                // The flag makes the removal from Trace and remoting happen only on the first
                // dispose; later calls still raise the events.
                if (!disposing)
                {
                    Trace.Listeners.Remove(this);
                    RemotingServices.Disconnect(this);
                }
                disposing = true;
            }
        }

        /// <summary>
        /// Dispose of resourcess.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The disposing argument is passed on as the explicit flag, so a call with true
                // also raises ExpliciteDisposed.
                DoInternalDispose(disposing);
            }
            finally
            {
                // Base disposal runs even if a disposal event handler threw.
                base.Dispose(disposing);
            }
        }

        #endregion

        #region IContainer members

        /// <summary>
        /// Container of IComponent
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IContainer Container
        {
            get
            {
                // Reads the field once so that the null check and the use see the same site.
                ISite site = this.site;
                if (site != null)
                {
                    return site.Container;
                }
                return null;
            }
        }

        #endregion


        public override string ToString()
        {
            ISite site = this.site;
            return (site != null) ? site.Name + " [" + GetType().FullName + "]" : GetType().FullName;
        }

        /// <summary>
        /// Default TraceListener
        /// </summary>
        [Serializable]
        private sealed class DefaultTraceListener : TraceListener
        {
            /// <summary>
            /// Write and WriteLine are empty, so output sent to a new component is discarded until
            /// Listener is replaced.
            /// </summary>
            public override void Write(string message) { }

            public override void WriteLine(string message) { }
        }

        /// <summary>
        /// A single static instance shared by every component as its initial Listener.
        /// </summary>
        private static readonly DefaultTraceListener _TraceListener = new DefaultTraceListener();
    }
}
