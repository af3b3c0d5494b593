/*
 * Two event hubs store OxApplicationHandler delegates in an EventHandlerList keyed by
 * ContextEvents values and raise them with CurrentApplication as sender. Each raise hands the
 * handlers an OxApplicationArgs instance that the hub owns and releases afterwards, and returns
 * the shutdown reason if a handler asked for one, or null otherwise. The demo hub follows the same
 * dispatch path and adds a connector-selection event.
 */
using System.ComponentModel;
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace DordeVel
{
    internal sealed class OxStaticApplicationEvents : Ox.Sys.OxObject, IOxInitContextEvents
    {
        /// <summary>
        /// Passed as the sender to every handler; it is whatever the owner assigned, and null if
        /// never set.
        /// </summary>
        internal OxApplication CurrentApplication { get; set; }

        #region Events

        public event OxApplicationHandler OnInitialize
        {
            add { events.AddHandler(ContextEvents.OnInitialize, value); }
            remove { events.RemoveHandler(ContextEvents.OnInitialize, value); }
        }

        public event OxApplicationHandler OnCreateApplication
        {
            add { events.AddHandler(ContextEvents.OnInitialize, value); }
            remove { events.RemoveHandler(ContextEvents.OnInitialize, value); }
        }

        public event OxApplicationHandler OnCreateListenerError
        {
            add { events.AddHandler(ContextEvents.OnInitialize, value); }
            remove { events.RemoveHandler(ContextEvents.OnInitialize, value); }
        }

        public event OxApplicationHandler OnCreateContextApplication
        {
            add { events.AddHandler(ContextEvents.OnInitialize, value); }
            remove { events.RemoveHandler(ContextEvents.OnInitialize, value); }
        }
        #endregion





        private IResult DoEvent(OxApplicationHandler handler)
        {
            IOxApplicationArgs args = OxApplicationArgs.Empty();
            return DoEvent(handler, ref args);
        }

        /// <summary>
        /// The caller's result is wrapped into fresh args and the caller's variable is cleared, so
        /// the result is then owned by the args.
        /// </summary>
        private IResult DoEvent(OxApplicationHandler handler, ref IResult result)
        {
            try
            {
                IOxApplicationArgs args = OxApplicationArgs.Empty(result);
                return DoEvent(handler, ref args);
            }
            finally
            {
                result = null;
            }
        }

        /// <summary>
        /// Handlers signal a stop by calling Shutdown on args; for example, a handler calling
        /// args.Shutdown(r) makes this return r.
        /// </summary>
        private IResult DoEvent(OxApplicationHandler handler, ref IOxApplicationArgs args)
        {
            try
            {
                handler(CurrentApplication, args);

                // The reason is taken out of args before the finally releases them, because
                // GetShutdownReason clears its field and the args disposal then leaves the
                // returned reason alone.
                return args.ForceShutdown ? args.GetShutdownReason() : null;
            }
            finally
            {
                // Runs even when a handler throws, so the args never outlive the call; the
                // exception still propagates to the caller.
                ClassUtils.FreeAndNull(ref args);
            }
        }

        /// <summary>
        /// Consumes args in every path: when nothing is registered under key, args are still
        /// released and null is returned.
        /// </summary>
        internal IResult DoEvent(ContextEvents key, ref IOxApplicationArgs args)
        {
            // EventHandlerList keeps one combined multicast delegate per key, so all subscribers
            // run in subscription order within this single call.
            OxApplicationHandler handler = (OxApplicationHandler)events[key];
            if (handler != null)
                return DoEvent(handler, ref args);
            ClassUtils.FreeAndNull(ref args);
            return null;
        }

        /// <summary>
        /// Convenience overload that supplies empty args.
        /// </summary>
        internal IResult DoEvent(ContextEvents key)
        {
            IOxApplicationArgs args = OxApplicationArgs.Empty();
            return DoEvent(key, ref args);
        }

        public System.ComponentModel.EventHandlerList events = new EventHandlerList();
    }

    /// <summary>
    /// Mirrors OxStaticApplicationEvents for the demo context, with OnSelectionConnectorToLoad
    /// stored under ContextEvents.OnSelectConnectorToLoad.
    /// </summary>
    internal sealed class OxStaticApplicationDemoEvents : Ox.Sys.OxObject, IOxInitDemoContextEvents
    {
        internal OxApplication CurrentApplication { get; set; }

        #region Events

        public event OxApplicationHandler OnSelectionConnectorToLoad
        {
            add { events.AddHandler(ContextEvents.OnSelectConnectorToLoad, value); }
            remove { events.RemoveHandler(ContextEvents.OnSelectConnectorToLoad, value); }
        }

        public event OxApplicationHandler OnCreateApplication
        {
            add { events.AddHandler(ContextEvents.OnInitialize, value); }
            remove { events.RemoveHandler(ContextEvents.OnInitialize, value); }
        }

        public event OxApplicationHandler OnCreateListenerError
        {
            add { events.AddHandler(ContextEvents.OnInitialize, value); }
            remove { events.RemoveHandler(ContextEvents.OnInitialize, value); }
        }

        public event OxApplicationHandler OnCreateContextApplication
        {
            add { events.AddHandler(ContextEvents.OnInitialize, value); }
            remove { events.RemoveHandler(ContextEvents.OnInitialize, value); }
        }
        #endregion





        private IResult DoEvent(OxApplicationHandler handler)
        {
            IOxApplicationArgs args = OxApplicationArgs.Empty();
            return DoEvent(handler, ref args);
        }

        private IResult DoEvent(OxApplicationHandler handler, ref IResult result)
        {
            try
            {
                IOxApplicationArgs args = OxApplicationArgs.Empty(result);
                return DoEvent(handler, ref args);
            }
            finally
            {
                result = null;
            }
        }

        /// <summary>
        /// Same raise-and-release sequence as the non-demo hub: the shutdown reason is extracted
        /// before the args are freed.
        /// </summary>
        private IResult DoEvent(OxApplicationHandler handler, ref IOxApplicationArgs args)
        {
            try
            {
                handler(CurrentApplication, args);

                return args.ForceShutdown ? args.GetShutdownReason() : null;
            }
            finally
            {
                ClassUtils.FreeAndNull(ref args);
            }
        }

        /// <summary>
        /// As in the other hub, args are released even when nothing is subscribed to key.
        /// </summary>
        internal IResult DoEvent(ContextEvents key, ref IOxApplicationArgs args)
        {
            OxApplicationHandler handler = (OxApplicationHandler)events[key];
            if (handler != null)
                return DoEvent(handler, ref args);
            ClassUtils.FreeAndNull(ref args);
            return null;
        }

        internal IResult DoEvent(ContextEvents key)
        {
            IOxApplicationArgs args = OxApplicationArgs.Empty();
            return DoEvent(key, ref args);
        }

        public System.ComponentModel.EventHandlerList events = new EventHandlerList();
    }
}
